/*
 * Runs front-end screen routines against a CPU context c and a memory m. Each routine moves the
 * stack pointer, saves and restores registers in memory, passes arguments in A0–A3 and reads
 * results from V0. When Pgxp.CpuTracking is set, every register or memory step is mirrored to
 * PgxpCpu by register number: 29 for SP, 31 for RA, 16 for S0, 17 for S1, 2 for V0, and 4–7 for
 * A0–A3. DoTitleScreen__Fv_Orig loads an asset into the word at 2147811328+12008 if that word is
 * zero, draws with it, purges it, clears the word and sets a byte flag. PSX_AllocShapes__Fv_Orig
 * reserves a block and stores its address at 2147811328+12020, and PSXExitFrontend__Fv_Orig purges
 * that block after stopping the timer and audio. The public wrappers let a delegate in __HookSlots
 * replace a routine entirely.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Uses a 104-byte frame. The saved RA, S1 and S0 sit at SP+96, SP+92 and SP+88, and two
    /// scratch areas starting at SP+16 and SP+64 are handed to the calls below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DoTitleScreen__Fv_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // ss1078 keeps the old SP so the tracker can record the subtraction together with its
        // source value. The 104 taken here must match the 104 added back at the end.
        var ss1078 = c.SP;
        c.SP = c.SP - 104u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-104)), c.SP, ss1078);
        }

        // RA, S1 and S0 are stored before they are overwritten, because each call replaces RA and
        // this routine uses S1 and S0 for its own values. The epilogue reloads them from the same
        // offsets.
        memory.WriteU32(c.SP + 96u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 96u, c.RA);
        }

        memory.WriteU32(c.SP + 92u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 92u, c.S1);
        }

        memory.WriteU32(c.SP + 88u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 88u, c.S0);
        }

        // Each call site first sets RA to its own fixed value, as a call instruction would. A
        // callee that saves or inspects RA therefore sees the value expected at that site.
        c.RA = 2147803184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.elapsedticks(c, m);
        // S1 holds the base of the handle word at +12008 and is kept across all the calls below.
        // The code relies on this, since it reads and writes S1+12008 after several calls without
        // reloading S1.
        c.S1 = 2147811328u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(17, c.S1);
        }

        c.V0 = memory.ReadU32(c.S1 + 12008u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 12008u, c.V0);
        }

        // A nonzero word means an asset is already loaded. In that case the loading steps are
        // skipped and the drawing block runs at once with that value.
        if (c.V0 != 0)
        {
            var ss1079 = c.SP;
            c.S0 = c.SP + 64u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 29, unchecked((short)64), c.S0, ss1079);
            }
        }
        else
        {
            var ss1080 = c.SP;
            c.S0 = c.SP + 64u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 29, unchecked((short)64), c.S0, ss1080);
            }

            // The first call gets the buffer at SP+64 in A0 and the address 2147549184+10168 in
            // A1.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            var ss1081 = c.A1;
            c.A1 = c.A1 + 10168u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)10168), c.A1, ss1081);
            }

            c.RA = 2147803220u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.sprintf(c, m);
            var ss1082 = c.SP;
            // The second call gets SP+16 in A0, the word at 2147811328+12004 in A1, the word at
            // 2148597760+30624 in A2, and the SP+64 buffer from the first call in A3. The first
            // call must therefore finish before this one.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ss1082);
            }

            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.A1 = memory.ReadU32(c.V0 + 12004u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V0 + 12004u, c.A1);
            }

            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }

            c.A2 = memory.ReadU32(c.V0 + 30624u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.V0 + 30624u, c.A2);
            }

            c.A3 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 16, c.A3);
            }

            c.RA = 2147803248u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.sprintf(c, m);
            var ss1083 = c.SP;
            // The SP+16 buffer built above and the value 0 become the arguments of loadshapeadr.
            // Its V0 result is saved in the handle word.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ss1083);
            }

            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            c.RA = 2147803260u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.loadshapeadr(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }

            memory.WriteU32(c.S1 + 12008u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 12008u, c.V0);
            }

            c.RA = 2147803272u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.systemtask(c, m);
            // V0 is reloaded from the handle word rather than kept, since systemtask may leave a
            // different value in V0. A zero result from loadshapeadr therefore skips the drawing
            // block below.
            c.V0 = memory.ReadU32(c.S1 + 12008u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 12008u, c.V0);
            }
        }

        // Both paths reach this point with V0 equal to the handle word. Zero means nothing is
        // loaded, and only the epilogue runs.
        if (c.V0 != 0)
        {
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            // func_800EBACC gets the handle and the address 2147549184+10180. Its V0 result is
            // copied to S0 so it survives the following calls and reaches movfxya as A0.
            c.A0 = memory.ReadU32(c.S1 + 12008u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 12008u, c.A0);
            }

            var ss1084 = c.A1;
            c.A1 = c.A1 + 10180u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)10180), c.A1, ss1084);
            }

            c.RA = 2147803304u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.func_800EBACC(c, m);
            // The calls run in this order: Quick_DD__Fiii(1, 0, 1), settrans(0), movfxya(S0, 0,
            // 0), settrans(1) and Quick_DD__Fiii(0, 1, 0). Where A2 is copied from A0 or A1, both
            // registers hold the same constant.
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            c.A2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 4, c.A2);
            }

            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            c.RA = 2147803324u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Quick_DD__Fiii(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.RA = 2147803332u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.settrans(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            c.A2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 5, c.A2);
            }

            c.RA = 2147803348u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.movfxya(c, m);
            c.A0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }

            c.RA = 2147803356u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.settrans(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 0, c.A0);
            }

            c.A1 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }

            c.A2 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 4, c.A2);
            }

            c.RA = 2147803372u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            Quick_DD__Fiii(c, m);
            // The handle is re-read from memory and passed to purgememadr before the word is
            // cleared. The next call of this routine then finds zero and loads the asset again.
            c.A0 = memory.ReadU32(c.S1 + 12008u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 12008u, c.A0);
            }

            c.RA = 2147803384u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.purgememadr(c, m);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            c.V0 = 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }

            // After purging, the handle word becomes 0 and the byte at V1+12032 is set to 1. V1
            // carries the same base as S1, and only the low byte of V0 is written.
            memory.WriteU32(c.S1 + 12008u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 12008u, 0u);
            }

            memory.WriteU8(c.V1 + 12032u, unchecked((byte)(c.V0)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1 + 12032u, c.V0);
            }
        }

        // The epilogue reloads RA, S1 and S0 from the offsets used in the prologue and releases
        // the 104 bytes.
        c.RA = memory.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 96u, c.RA);
        }

        c.S1 = memory.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        }

        c.S0 = memory.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        }

        var ss1085 = c.SP;
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, ss1085);
        }
    }

    /// <summary>
    /// Hook entry for slot 872. A non-null delegate handles the call alone and
    /// DoLanguageScreen__Fv_Orig is skipped; otherwise the call falls through to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(872)]
    public static void DoLanguageScreen__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[872];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }

        DoLanguageScreen__Fv_Orig(c, m);
    }

    /// <summary>
    /// Calls func_80027968, then normalises one byte at 2148597760+22712+832. The value 255 is
    /// replaced with 0 and any other value is left as is: for example, 255 becomes 0 while 3 stays
    /// 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DoLanguageScreen__Fv_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var ss1086 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ss1086);
        }

        memory.WriteU32(c.SP + 16u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 16u, c.RA);
        }

        c.RA = 2147803436u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        func_80027968(c, m);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        var ss1087 = c.V0;
        c.A0 = c.V0 + 22712u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, unchecked((short)22712), c.A0, ss1087);
        }

        // The byte is zero-extended into V1, so only a stored 255 equals V0 below. Pgxp is told
        // that V1 holds no tracked value.
        c.V1 = memory.ReadU8(c.A0 + 832u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }

        c.V0 = 255u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }

        if (c.V1 == c.V0)
        {
            memory.WriteU8(c.A0 + 832u, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0 + 832u, 0u);
            }
        }

        c.RA = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        }

        var ss1088 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ss1088);
        }
    }

    /// <summary>
    /// Hook entry for slot 873. A non-null delegate replaces the exit sequence below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(873)]
    public static void PSXExitFrontend__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[873];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }

        PSXExitFrontend__Fv_Orig(c, m);
    }

    /// <summary>
    /// Shuts the front end down in a fixed order: CleanupSpinningCars__Fv, then deltimer on the
    /// address 2148401152+19976, then Audio_DeInitDriver__Fv, then release of the block stored at
    /// 2147811328+12020.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PSXExitFrontend__Fv_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var ss1089 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ss1089);
        }

        memory.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }

        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        c.RA = 2147803496u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        CleanupSpinningCars__Fv(c, m);
        c.A0 = 2148401152u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }

        var ss1090 = c.A0;
        c.A0 = c.A0 + 19976u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)19976), c.A0, ss1090);
        }

        c.RA = 2147803508u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.deltimer(c, m);
        // S0 is loaded before Audio_DeInitDriver__Fv so the base survives that call and can
        // address the block word afterwards.
        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }

        c.RA = 2147803516u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.Audio_DeInitDriver__Fv(c, m);
        c.A0 = memory.ReadU32(c.S0 + 12020u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S0 + 12020u, c.A0);
        }

        // A zero word means no block is held, so purgememadr is skipped. After purging, the word
        // is cleared so a later exit does not pass the same address again.
        if (c.A0 != 0)
        {
            c.RA = 2147803540u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            nfs4_nfs4.purgememadr(c, m);
            memory.WriteU32(c.S0 + 12020u, 0u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 12020u, 0u);
            }
        }

        c.RA = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }

        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        // After the saved registers are restored, V0 serves as scratch to clear the word at
        // 2147811328+7284. This happens whether or not a block was purged.
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }

        memory.WriteU32(c.V0 + 7284u, 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.V0 + 7284u, 0u);
        }

        var ss1091 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ss1091);
        }
    }

    /// <summary>
    /// Hook entry for slot 874. A non-null delegate replaces the allocation below.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(874)]
    public static void PSX_AllocShapes__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[874];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }

        PSX_AllocShapes__Fv_Orig(c, m);
    }

    /// <summary>
    /// Reserves a block and publishes its address at 2147811328+12020 for PSXExitFrontend__Fv_Orig
    /// to purge later.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PSX_AllocShapes__Fv_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var ss1092 = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, ss1092);
        }

        // reservememadr gets 2147549184+10208, 1888 and 0 in A0, A1 and A2.
        c.A0 = 2147549184u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }

        var ss1093 = c.A0;
        c.A0 = c.A0 + 10208u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 4, unchecked((short)10208), c.A0, ss1093);
        }

        c.A1 = 1888u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        // S0 must be saved before it is loaded with the base, and RA before the call changes it.
        // The argument setup is interleaved with these stores, but none of these steps depend on
        // each other.
        memory.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }

        c.S0 = 2147811328u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(16, c.S0);
        }

        memory.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        }

        c.A2 = 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 0, c.A2);
        }

        c.RA = 2147803604u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.reservememadr(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 2, c.A0);
        }

        c.A1 = 1888u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(5, c.A1);
        }

        // The reserved address is stored at 2147811328+12020 and then passed, together with 1888,
        // to func_800F24D4.
        memory.WriteU32(c.S0 + 12020u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S0 + 12020u, c.V0);
        }

        c.RA = 2147803620u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }

        nfs4_nfs4.func_800F24D4(c, m);
        // RA and S0 are restored from SP+20 and SP+16, matching the stores in the prologue.
        c.RA = memory.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        }

        c.S0 = memory.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }

        var ss1094 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, ss1094);
        }
    }

    /// <summary>
    /// Hook entry for slot 875. A non-null delegate handles the call; otherwise it falls through to
    /// Init_RenderingEnvironment__Fv_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(875)]
    public static void Init_RenderingEnvironment__Fv(CpuContext c, IMemory m)
    {
        var slot = __HookSlots[875];
        if (slot is not null)
        {
            slot(c, m);
            return;
        }

        Init_RenderingEnvironment__Fv_Orig(c, m);
    }
}
