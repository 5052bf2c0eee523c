/*
 * These are menu-item routines for a sliding menu, run against an emulated CPU context and memory.
 * Each public entry first hands the call to a hook registered in its numbered slot, and otherwise
 * runs its _Orig body. Every body takes its object pointer from A0 and works on fields at fixed
 * byte offsets, and several offsets are shared: SetMenu stores the pointer at +28 that
 * ProcessInput and TransitionOff test, and TransitionOn seeds the halfwords at +38, +40 and +42
 * and clears the word at +68. UpdatefOpenHeight then steps +42 by 3 in the direction +68 selects
 * and clamps it. When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS register
 * numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [RecompOne.Runtime.Modding.HookSlotAttribute(201)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__20tMenuItemSlidingMenu7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
    {
        // A registered hook fully replaces the body, and the _Orig method runs only if the hook
        // itself calls it.
        if (__HookSlots[201] is { } s) { s(c, m); return; }
        ProcessInput__20tMenuItemSlidingMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
    }

    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__20tMenuItemSlidingMenu7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        PSMemory ram = (PSMemory)m;
        {
            // This reserves a 40-byte frame; the registers saved at +16 through +32 are reloaded
            // from it before it is released at the end.
            uint __tmp = c.SP;
            c.SP = c.SP - 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, __tmp); }
        }
        // A0 to A3 are copied into S0, S2, S1 and S3 after those registers are saved, so the
        // arguments survive the dispatched call and can be handed on unchanged to func_800247C0.
        ram.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        ram.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        c.S2 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        ram.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        c.S1 = c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        ram.WriteU32(c.SP + 32u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
        ram.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        // Equal signed halfwords at +40 and +38 trigger a call on the object whose pointer is
        // stored at +28.
        c.V1 = (uint)(short)ram.ReadU16(c.S0 + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 40u, c.V1); }
        c.V0 = (uint)(short)ram.ReadU16(c.S0 + 38u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 38u, c.V0); }
        c.S3 = c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        if (c.V1 == c.V0)
        {
            c.V1 = ram.ReadU32(c.S0 + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 28u, c.V1); }
            // A null pointer at +28 skips the call entirely.
            if (c.V1 != 0u)
            {
                // The word at +104 of the linked object points to an entry whose signed halfword
                // at +24 is added to the object pointer to form A0, and whose word at +28 is the
                // target address. For example, an adjustment of -8 passes the object address minus
                // 8.
                c.V0 = ram.ReadU32(c.V1 + 104u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 104u, c.V0); }
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 24u, c.A0); }
                c.V0 = ram.ReadU32(c.V0 + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 28u, c.V0); }
                {
                uint __tA0, __tB0;
                c.A0 = (uint)((int)(__tA0 = c.V1) + (int)(__tB0 = c.A0)); if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, __tA0, __tB0); }
                }
                // RA is set to the return address for the dispatched routine before
                // Dispatcher.Call resolves the target held in V0.
                c.RA = 2147606084u;
                Dispatcher.Call(c, m, c.V0);
            }
        }
        // The word that A2 points to is read, and a value of 1024 is overwritten in memory with 1,
        // so both func_800247C0 and the caller see the rewritten value.
        c.V1 = ram.ReadU32(c.S1); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
        c.V0 = 1024u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A0 is loaded before the branch because the branch never touches it.
        c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        if (c.V1 == c.V0)
        {
            c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU32(c.S1, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
        }
        // A1 to A3 are reloaded from the S registers because the dispatched call may have changed
        // the argument registers.
        c.A1 = c.S2; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
        c.A2 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 17, c.A2); }
        c.A3 = c.S3; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }
        c.RA = 2147606124u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_800247C0(c, m);
        // Nothing writes V0 or V1 after func_800247C0 returns, so its result registers pass
        // through to the caller.
        c.RA = ram.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
        c.S3 = ram.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = ram.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = ram.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = ram.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        {
        uint __tmp = c.SP;
        c.SP = c.SP + 40u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __tmp); }
        }
    }

    [RecompOne.Runtime.Modding.HookSlotAttribute(202)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu(CpuContext c, IMemory m)
    {
        if (__HookSlots[202] is { } s) { s(c, m); return; }
        SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu_Orig(c, m);
    }

    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // A2 is always stored at +32. A nonzero A1 also stores it at +28, the slot that
        // ProcessInput and TransitionOff test.
        ram.WriteU32(c.A0 + 32u, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 32u, c.A2); }
        if (c.A1 != 0u)
        {
            ram.WriteU32(c.A0 + 28u, c.A2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.A0 + 28u, c.A2); }
        }
        // Because +32 is read back, the flag follows A2: bit 0 of the word at +0 is set when A2 is
        // null and cleared otherwise.
        c.V0 = ram.ReadU32(c.A0 + 32u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 32u, c.V0); }
        // The mask 0xFFFFFFFE clears only bit 0 and leaves the other flag bits as they were.
        c.V1 = 4294967294u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        if (c.V0 == 0u)
        {
            c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            {
            uint __t00 = c.V0; c.V0 = (uint)(c.V0 | 1u); if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 1, c.V0, __t00); }
            }
            ram.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
            return;
        }
        c.V0 = ram.ReadU32(c.A0); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
        {
        uint __tA0, __tB0;
        c.V0 = (uint)((int)(__tA0 = c.V0) & (int)(__tB0 = c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, __tA0, __tB0); }
        }
        ram.WriteU32(c.A0, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0, c.V0); }
    }

    [RecompOne.Runtime.Modding.HookSlotAttribute(203)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdatefOpenHeight__25tMenuItemSlidingActivatedb(CpuContext c, IMemory m)
    {
        if (__HookSlots[203] is { } s) { s(c, m); return; }
        UpdatefOpenHeight__25tMenuItemSlidingActivatedb_Orig(c, m);
    }

    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdatefOpenHeight__25tMenuItemSlidingActivatedb_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // A nonzero word at +68 shrinks the halfword at +42 by 3 per call, and a zero word grows
        // it by 3.
        c.V0 = ram.ReadU32(c.A0 + 68u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 68u, c.V0); }
        if (c.V0 != 0u)
        {
            // The value is loaded unsigned, but only its low 16 bits are stored, so the result
            // wraps at 16 bits before it is reloaded as signed.
            c.V0 = ram.ReadU16(c.A0 + 42u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 42u, c.V0); }
            {
            uint __tmp = c.V0;
            c.V0 = (uint)(c.V0 - 3u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -3, c.V0, __tmp); }
            }
        }
        else
        {
            c.V0 = ram.ReadU16(c.A0 + 42u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 42u, c.V0); }
            {
            uint __tmp = c.V0;
            c.V0 = (uint)(c.V0 + 3u); if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 3, c.V0, __tmp); }
            }
        }
        ram.WriteU16(c.A0 + 42u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 42u, c.V0); }
        // This computes limit = h + (h >> 1), where h is the signed halfword at +38. Shifting left
        // 16 and then arithmetically right by 16 and by 17 sign-extends h and halves it, rounding
        // toward negative infinity. For example, h = 20 gives a limit of 30, and h = -3 gives -3 +
        // -2 = -5.
        c.V0 = ram.ReadU16(c.A0 + 38u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 38u, c.V0); }
        c.A1 = (uint)(short)ram.ReadU16(c.A0 + 42u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.A0 + 42u, c.A1); }
        {
        uint __t00 = c.V0;
        c.V0 = (uint)(c.V0 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, __t00); }
        }
        {
        uint __t10 = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, __t10); }
        }
        {
        uint __t20 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 17); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 17, c.V0, __t20); }
        }
        {
        uint __tA0, __tB0;
        c.V1 = (uint)((int)(__tA0 = c.V1) + (int)(__tB0 = c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __tA0, __tB0); }
        }
        {
        uint __tA1, __tB1;
        // The new value is clamped to the limit from above and to 0 from below, so a negative
        // limit always yields 0. For example, with h = 20, a growing value of 28 becomes 31 and is
        // cut to 30, while a shrinking value of 2 becomes -1 and is raised to 0.
        c.V0 = ((int)(__tA1 = c.A1) < (int)(__tB1 = c.V1)) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 3, c.V0, __tA1, __tB1); }
        }
        if (c.V0 != 0u)
        {
            c.V1 = c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 5, c.V1); }
        }
        if ((int)c.V1 < 0)
        {
            c.V1 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
        }
        ram.WriteU16(c.A0 + 42u, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 42u, c.V1); }
    }

    [RecompOne.Runtime.Modding.HookSlotAttribute(204)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOff__25tMenuItemSlidingActivated(CpuContext c, IMemory m)
    {
        if (__HookSlots[204] is { } s) { s(c, m); return; }
        TransitionOff__25tMenuItemSlidingActivated_Orig(c, m);
    }

    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOff__25tMenuItemSlidingActivated_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // On both paths the halfword at +46 is zeroed and the word at +52 is set to 1. Only when
        // the pointer at +28 is non-null does the code also set +48 to 1, set +46 to 30 and zero
        // +44.
        c.V0 = ram.ReadU32(c.A0 + 28u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 28u, c.V0); }
        c.V1 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        ram.WriteU16(c.A0 + 46u, (ushort)0u); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 46u, 0u); }
        // With no linked object, the method returns after writing +52, leaving +48 and +44
        // untouched.
        if (c.V0 == 0u)
        {
            ram.WriteU32(c.A0 + 52u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 52u, c.V1); }
            return;
        }
        ram.WriteU32(c.A0 + 52u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 52u, c.V1); }
        c.V0 = 30u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU32(c.A0 + 48u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A0 + 48u, c.V1); }
        ram.WriteU16(c.A0 + 46u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 46u, c.V0); }
        ram.WriteU16(c.A0 + 44u, (ushort)0u); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 44u, 0u); }
    }

    [RecompOne.Runtime.Modding.HookSlotAttribute(205)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOn__25tMenuItemSlidingActivated(CpuContext c, IMemory m)
    {
        if (__HookSlots[205] is { } s) { s(c, m); return; }
        TransitionOn__25tMenuItemSlidingActivated_Orig(c, m);
    }

    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionOn__25tMenuItemSlidingActivated_Orig(CpuContext c, IMemory m)
    {
        PSMemory ram = (PSMemory)m;
        // h is read from +38 before any store. The halfword at +46 receives the low 16 bits of
        // 0xFFFFFFE2, which reads as -30 when signed, the negative of the 30 that TransitionOff
        // writes there.
        c.V1 = ram.ReadU16(c.A0 + 38u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A0 + 38u, c.V1); }
        c.V0 = 4294967266u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU16(c.A0 + 46u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 46u, c.V0); }
        c.V0 = 1u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        ram.WriteU32(c.A0 + 48u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 48u, c.V0); }
        c.V0 = 128u; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Clearing +68 makes later UpdatefOpenHeight calls grow +42. The word at +52 is cleared
        // where TransitionOff sets it to 1, and +44 is set to 128.
        ram.WriteU32(c.A0 + 68u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 68u, 0u); }
        ram.WriteU32(c.A0 + 52u, 0u); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 52u, 0u); }
        ram.WriteU16(c.A0 + 44u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 44u, c.V0); }
        {
        // +42 receives h + (h >> 1), the same limit UpdatefOpenHeight clamps to, and +40 receives
        // h, so +40 equals +38 afterward. For example, h = 20 stores 30 and 20.
        uint __t00 = c.V1;
        c.V0 = (uint)(c.V1 << 16); if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, __t00); }
        uint __t10 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 17); if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 17, c.V0, __t10); }
        c.A1 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 3, c.A1); }
        {
        uint __tA0, __tB0;
        c.V1 = (uint)((int)(__tA0 = c.V1) + (int)(__tB0 = c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __tA0, __tB0); }
        }
        }
        ram.WriteU16(c.A0 + 42u, (ushort)c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.A0 + 42u, c.V1); }
        ram.WriteU16(c.A0 + 40u, (ushort)c.A1); if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, c.A0 + 40u, c.A1); }
    }

    [RecompOne.Runtime.Modding.HookSlotAttribute(206)]
    [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void TransitionIsFinished__25tMenuItemSlidingActivated(CpuContext c, IMemory m)
    {
        // As with the other entries, a hook in slot 206 replaces the _Orig body completely.
        if (__HookSlots[206] is { } s) { s(c, m); return; }
        TransitionIsFinished__25tMenuItemSlidingActivated_Orig(c, m);
    }
}
