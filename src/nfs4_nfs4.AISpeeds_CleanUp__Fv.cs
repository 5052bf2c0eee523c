/*
 * Three game routines run against an emulated MIPS register context and memory image, each behind
 * a dispatcher that runs a delegate registered in __HookSlots instead of the built-in body when
 * one is present. The cleanup routine reads a word kept at GP+100, passes it to purgememadr when
 * it is nonzero and then zeroes that word, using a 24-byte stack frame to save RA across the call.
 * The speed routine reads global words and fields of the structure addressed by A0 and leaves its
 * result in V0: 65536 unless every check passes, in which case it adds 13107 times a difference of
 * two words. When CpuTracking is on, every register or memory step is also reported to the Pgxp
 * tracker.
 */
namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Dispatcher for hook slot 329, whose attribute number matches the __HookSlots index read
    /// below: a registered delegate gets the same context and memory and replaces the built-in
    /// body; otherwise AISpeeds_CleanUp__Fv_Orig runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(329)]
    public static void AISpeeds_CleanUp__Fv(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var __slot = __HookSlots[329];
        // The stored object must be an Action taking CpuContext and IMemory, because the cast
        // throws InvalidCastException for a delegate of any other type.
        if (__slot != null) { ((System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>)__slot)(c, m); return; }
        AISpeeds_CleanUp__Fv_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AISpeeds_CleanUp__Fv_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The body needs m to be the PSMemory implementation; any other IMemory makes this cast
        // throw.
        var DynamicMemory = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        // A0 is used both for the zero test below and as the register argument left in place for
        // the purgememadr call.
        c.A0 = DynamicMemory.ReadU32((c.GP + 100U)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4U, (c.GP + 100U), c.A0); }
        // Opens a 24-byte frame whose slot at SP+16 keeps the caller's RA across the call; the
        // matching +24 at the end releases it.
        var __spBeforeAlloc = c.SP; c.SP = (c.SP + unchecked((uint)(int)-24)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29U, 29U, unchecked((short)-24), c.SP, __spBeforeAlloc); }
        // When the word is zero nothing is purged, but RA is still saved and reloaded, so both
        // paths leave RA and SP as they were on entry.
        if ((c.A0 == 0)) {
            DynamicMemory.WriteU32((c.SP + 16U), c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31U, (c.SP + 16U), c.RA);
        } else {
            DynamicMemory.WriteU32((c.SP + 16U), c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31U, (c.SP + 16U), c.RA);
            // RA is set to a fixed return address before the call, as a jump-and-link would do;
            // the reload after the branch restores the caller's RA.
            c.RA = 2147934344U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31U, c.RA);
            purgememadr(c, m);
            // Zeroing GP+100 after the call makes a repeated cleanup take the zero branch, so this
            // routine does not pass the same word to purgememadr twice.
            DynamicMemory.WriteU32((c.GP + 100U), (uint)(0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0U, (c.GP + 100U), (uint)(0));
        }
        c.RA = DynamicMemory.ReadU32((c.SP + 16U)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31U, (c.SP + 16U), c.RA); }
        var __spBeforeFree = c.SP; c.SP = (c.SP + ((uint)24)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29U, 29U, unchecked((short)24), c.SP, __spBeforeFree); }
    }

    /// <summary>
    /// Dispatcher for hook slot 330, with the same delegate-or-built-in rule as the one above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(330)]
    public static void AISpeeds_SuperDuperSpeedUpTheCarsAtTheStartBecauseWeCannotActuallyHandleRenderingTheseCars__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var __slot = __HookSlots[330];
        if (__slot != null) { ((System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>)__slot)(c, m); return; }
        AISpeeds_SuperDuperSpeedUpTheCarsAtTheStartBecauseWeCannotActuallyHandleRenderingTheseCars__FP8Car_tObj_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void AISpeeds_SuperDuperSpeedUpTheCarsAtTheStartBecauseWeCannotActuallyHandleRenderingTheseCars__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var DynamicMemory = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        // V0 first holds the upper half of a global base, and the load then replaces it with the
        // word at that base minus 9480, called X here.
        c.V0 = 2148794368U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
        c.V0 = DynamicMemory.ReadU32(c.V0 + unchecked((uint)(int)-9480)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2U, (c.V0 + unchecked((uint)(int)-9480)), c.V0); }
        // Y is the word at offset 1908 of the structure that A0 points to. A1 = X - Y wraps modulo
        // 2^32, so a Y larger than X gives a value that behaves as negative in the arithmetic
        // below.
        c.V1 = DynamicMemory.ReadU32((c.A0 + 1908U)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3U, (c.A0 + 1908U), c.V1); }
        { var __rs = c.V0; var __rt = c.V1; c.A1 = (__rs - __rt); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5U, 2U, 3U, c.A1, __rs, __rt); } }
        { var __rs = c.V0; c.V0 = ((int)__rs < (int)((uint)(int)2)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2U, 2U, (short)2, c.V0, __rs); } }
        // The slti test is signed, so an X below 2, including any negative value, skips every
        // other check and the result is 65536.
        if ((c.V0 != 0)) {
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
        } else {
            c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
            // The next check reads the word at base+17572, and a value equal to 1 ends with 65536.
            c.V0 = DynamicMemory.ReadU32(c.V0 + unchecked((uint)(int)17572)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2U, (c.V0 + unchecked((uint)(int)17572)), c.V0); }
            c.V1 = (uint)(int)1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3U, c.V1); }
            if ((c.V0 == c.V1)) {
                c.V0 = 2148663296U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
            } else {
                c.V0 = 2148663296U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
                // The word at base-3224 must be below 1920 (signed), and the word at base-9484
                // must equal 1, with V1 still holding the constant 1 set above; failing either
                // check gives 65536.
                c.V0 = DynamicMemory.ReadU32(c.V0 + unchecked((uint)(int)-3224)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2U, (c.V0 + unchecked((uint)(int)-3224)), c.V0); }
                { var __rs = c.V0; c.V0 = ((int)__rs < (int)((uint)(int)1920)) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2U, 2U, (short)1920, c.V0, __rs); } }
                if ((c.V0 != 0)) {
                    c.V0 = 2148794368U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
                    c.V0 = DynamicMemory.ReadU32(c.V0 + unchecked((uint)(int)-9484)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2U, (c.V0 + unchecked((uint)(int)-9484)), c.V0); }
                    if ((c.V0 != c.V1)) {
                        c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
                    } else {
                        c.V0 = 2148597760U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
                        // Loads a pointer from base+3340, then compares the 16-bit value at offset
                        // 6 of that structure with the one at offset 6 of A0's structure. Both
                        // values are zero-extended and compared unsigned.
                        c.V0 = DynamicMemory.ReadU32(c.V0 + 3340U); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2U, (c.V0 + 3340U), c.V0); }
                        c.V1 = DynamicMemory.ReadU16((c.A0 + 6U)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3U, (c.A0 + 6U), c.V1); }
                        c.V0 = DynamicMemory.ReadU16((c.V0 + 6U)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2U, (c.V0 + 6U), c.V0); }
                        { var __rs = c.V0; var __rt = c.V1; c.V0 = (__rs < __rt) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2U, 2U, 3U, c.V0, __rs, __rt); } }
                        // When the pointed-to value is not below A0's value, the shifted A1
                        // computed here is not kept: control falls through to the end, which sets
                        // V0 to 65536.
                        if ((c.V0 == 0)) {
                            { var __rt = c.A1; c.V0 = (__rt << 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2U, 5U, 1, c.V0, __rt); } }
                        } else {
                            { var __rt = c.A1; c.V0 = (__rt << 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2U, 5U, 1, c.V0, __rt); } }
                            { var __rs = c.V0; var __rt = c.A1; c.V0 = (__rs + __rt); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2U, 2U, 5U, c.V0, __rs, __rt); } }
                            { var __rt = c.V0; c.V1 = (__rt << 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3U, 2U, 4, c.V1, __rt); } }
                            { var __rs = c.V0; var __rt = c.V1; c.V0 = (__rs + __rt); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2U, 2U, 3U, c.V0, __rs, __rt); } }
                            { var __rt = c.V0; c.V1 = (__rt << 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3U, 2U, 8, c.V1, __rt); } }
                            { var __rs = c.V0; var __rt = c.V1; c.V0 = (__rs + __rt); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2U, 2U, 3U, c.V0, __rs, __rt); } }
                            // The shifts and adds before this line compute 13107*A1 (first 3A,
                            // then 3A+48A=51A, then 51A+13056A=13107A), and adding 65536 gives the
                            // result. With A1=5 that is 65535+65536=131071, and with A1=-5 it
                            // wraps to 1.
                            c.V1 = 65536U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3U, c.V1); }
                            { var __rs = c.V0; var __rt = c.V1; c.V0 = (__rs + __rt); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2U, 2U, 3U, c.V0, __rs, __rt); } }
                            // Returning here skips the final assignment, so V0 keeps the value
                            // just computed.
                            return;
                        }
                    }
                }
            }
        }
        // This is the result for every path that did not return above.
        c.V0 = 65536U; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2U, c.V0); }
    }

    /// <summary>
    /// Dispatcher for hook slot 331: it runs a registered delegate if one is present and otherwise
    /// the built-in top-speed body.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(331)]
    public static void AISpeeds_CalcOpponentTopSpeed__FP8Car_tObjPi(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        var __slot = __HookSlots[331];
        if (__slot != null) { ((System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>)__slot)(c, m); return; }
        AISpeeds_CalcOpponentTopSpeed__FP8Car_tObjPi_Orig(c, m);
    }

}
}
