/*
 * Starts asynchronous file loads for guest code, working on a CpuContext register set and emulated
 * RAM, with arguments in A0–A3 and results in V0. Entry points marked with HookSlot first check
 * __HookSlots, and an installed replacement runs instead of the _Orig body. The two short wrappers
 * set A2 to zero and forward to the load routines. asyncloadfileatcallback_Orig gets a request
 * record from queuefetch, fills it, opens the file with FILE_open and hands a completion routine
 * to FILE_callbackop. When Pgxp.CpuTracking is on, each register or memory step is mirrored into
 * PgxpCpu using MIPS register numbers, where 29 is SP and 31 is RA.
 */
namespace Recompiled;

using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Passes A0 and A1 unchanged to asyncloadfilecallback with A2 set to zero, so the caller
    /// receives that routine's V0. The 24-byte frame only keeps RA, at SP+16, safe across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800F209C_Orig(CpuContext ctx, IMemory mem) {
        PSMemory ram = (PSMemory)mem;
        uint savedSp = ctx.SP;
        ctx.SP = ctx.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-24), ctx.SP, savedSp);
        }
        ram.WriteU32(ctx.SP + 16u, ctx.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, ctx.SP + 16u, ctx.RA);
        }
        ctx.A2 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 0, ctx.A2);
        }
        // RA is set to the return address a guest call instruction would leave, so a callee that
        // stores or compares RA sees the expected value.
        ctx.RA = 2148475052u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, ctx.RA);
        }
        asyncloadfilecallback(ctx, mem);
        // The callee overwrote RA, so it is reloaded from the frame before SP is restored.
        ctx.RA = ram.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, ctx.SP + 16u, ctx.RA);
        }
        uint frameSp = ctx.SP;
        ctx.SP = ctx.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)24, ctx.SP, frameSp);
        }
    }

    /// <summary>
    /// If slot 2015 holds a trampoline, it replaces the whole body and this method returns at once.
    /// asyncloadfileatcallback_Orig runs here only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2015)]
    public static void asyncloadfileatcallback(CpuContext ctx, IMemory mem) {
        Action<CpuContext, IMemory>? trampoline = __HookSlots[2015];
        if (trampoline != null) {
            trampoline(ctx, mem);
            return;
        }
        asyncloadfileatcallback_Orig(ctx, mem);
    }

    /// <summary>
    /// Takes A0 (passed on as FILE_open's first argument), A1 (stored at record+40) and A2 (stored
    /// at record+20). Returns V0 = 0 when queuefetch gives no record or FILE_open returns zero.
    /// Otherwise it returns the first word of the record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void asyncloadfileatcallback_Orig(CpuContext ctx, IMemory mem) {
        PSMemory ram = (PSMemory)mem;
        uint savedSp = ctx.SP;
        ctx.SP = ctx.SP - 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-40), ctx.SP, savedSp);
        }
        // The arguments are moved into S1, S3 and S2 because those registers keep their values
        // across calls, while A0–A2 are reused for queuefetch. The 40-byte frame holds S0 at +16,
        // S1 at +20, S2 at +24, S3 at +28 and RA at +32.
        ram.WriteU32(ctx.SP + 20u, ctx.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, ctx.SP + 20u, ctx.S1);
        }
        ctx.S1 = ctx.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, ctx.S1);
        }
        ram.WriteU32(ctx.SP + 28u, ctx.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, ctx.SP + 28u, ctx.S3);
        }
        ctx.S3 = ctx.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 5, ctx.S3);
        }
        ram.WriteU32(ctx.SP + 24u, ctx.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, ctx.SP + 24u, ctx.S2);
        }
        ctx.S2 = ctx.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 6, ctx.S2);
        }
        // A0 is built from an upper half plus a negative offset of -3672. This constant address is
        // the only argument set up for queuefetch.
        ctx.A0 = 2148794368u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, ctx.A0);
        }
        uint prevA0 = ctx.A0;
        ctx.A0 = ctx.A0 - 3672u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)(-3672), ctx.A0, prevA0);
        }
        ram.WriteU32(ctx.SP + 32u, ctx.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, ctx.SP + 32u, ctx.RA);
        }
        ram.WriteU32(ctx.SP + 16u, ctx.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
        }
        ctx.RA = 2148475116u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, ctx.RA);
        }
        queuefetch(ctx, mem);
        ctx.S0 = ctx.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 2, ctx.S0);
        }
        // A zero record ends the routine with V0 = 0, and FILE_open is never called.
        if (ctx.S0 == 0u) {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, ctx.V0);
            }
        } else {
            ctx.V0 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2, 0, ctx.V0);
            }
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, ctx.A0);
            }
            ctx.RA = 2148475136u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, ctx.RA);
            }
            // newrequestid receives the record in A0. Its V0 is not read here.
            newrequestid(ctx, mem);
            // FILE_open's arguments are set before the record stores: the caller's A0, then 1, 100
            // and the record pointer. The stores that follow read only S0, S2 and S3, so these
            // registers are not disturbed.
            ctx.A0 = ctx.S1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 17, ctx.A0);
            }
            ctx.A1 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, ctx.A1);
            }
            ctx.A2 = 100u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, ctx.A2);
            }
            ctx.A3 = ctx.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 16, ctx.A3);
            }
            // The record is filled before FILE_open runs. Offsets +8, +12, +16 and +32 are
            // cleared, +20 gets the caller's A2 and +40 gets the caller's A1. For example, a call
            // through func_800F2170 leaves +20 at zero.
            ram.WriteU32(ctx.S0 + 8u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.S0 + 8u, 0u);
            }
            ram.WriteU32(ctx.S0 + 12u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.S0 + 12u, 0u);
            }
            ram.WriteU32(ctx.S0 + 16u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.S0 + 16u, 0u);
            }
            ram.WriteU32(ctx.S0 + 20u, ctx.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, ctx.S0 + 20u, ctx.S2);
            }
            ram.WriteU32(ctx.S0 + 32u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.S0 + 32u, 0u);
            }
            ram.WriteU32(ctx.S0 + 40u, ctx.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, ctx.S0 + 40u, ctx.S3);
            }
            ctx.RA = 2148475180u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, ctx.RA);
            }
            FILE_open(ctx, mem);
            // FILE_open's result is written to record+24 on both paths, so a failed open still
            // leaves zero there. On zero the routine returns 0 and skips FILE_callbackop.
            if (ctx.V0 == 0u) {
                ram.WriteU32(ctx.S0 + 24u, ctx.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, ctx.S0 + 24u, ctx.V0);
                }
                ctx.V0 = 0u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(2, 0, ctx.V0);
                }
            } else {
                ram.WriteU32(ctx.S0 + 24u, ctx.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, ctx.S0 + 24u, ctx.V0);
                }
                ctx.A0 = ctx.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 2, ctx.A0);
                }
                // A1 becomes a constant address (upper half plus 7244) and is passed together with
                // the open handle to FILE_callbackop.
                ctx.A1 = 2148466688u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(5, ctx.A1);
                }
                uint prevA1 = ctx.A1;
                ctx.A1 = ctx.A1 + 7244u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(5, 5, (short)7244, ctx.A1, prevA1);
                }
                ctx.RA = 2148475204u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, ctx.RA);
                }
                FILE_callbackop(ctx, mem);
                // The return value is the record's first word. Whatever FILE_callbackop left in V0
                // is replaced.
                ctx.V0 = ram.ReadU32(ctx.S0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, ctx.S0, ctx.V0);
                }
            }
        }
        // Every saved register is reloaded from the frame before SP is raised by 40, so the
        // caller's S0–S3 and RA come back unchanged.
        ctx.RA = ram.ReadU32(ctx.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, ctx.SP + 32u, ctx.RA);
        }
        ctx.S3 = ram.ReadU32(ctx.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, ctx.SP + 28u, ctx.S3);
        }
        ctx.S2 = ram.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, ctx.SP + 24u, ctx.S2);
        }
        ctx.S1 = ram.ReadU32(ctx.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, ctx.SP + 20u, ctx.S1);
        }
        ctx.S0 = ram.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0);
        }
        uint frameSp = ctx.SP;
        ctx.SP = ctx.SP + 40u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, ctx.SP, frameSp);
        }
    }

    /// <summary>
    /// Dispatches through slot 2016 the same way, falling back to func_800F2170_Orig only when no
    /// trampoline is installed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2016)]
    public static void func_800F2170(CpuContext ctx, IMemory mem) {
        Action<CpuContext, IMemory>? trampoline = __HookSlots[2016];
        if (trampoline != null) {
            trampoline(ctx, mem);
            return;
        }
        func_800F2170_Orig(ctx, mem);
    }

    /// <summary>
    /// Works like func_800F209C_Orig but forwards to asyncloadfileatcallback. With A2 at zero, the
    /// record's +20 field ends up zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800F2170_Orig(CpuContext ctx, IMemory mem) {
        PSMemory ram = (PSMemory)mem;
        uint savedSp = ctx.SP;
        ctx.SP = ctx.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-24), ctx.SP, savedSp);
        }
        ram.WriteU32(ctx.SP + 16u, ctx.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, ctx.SP + 16u, ctx.RA);
        }
        ctx.A2 = 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 0, ctx.A2);
        }
        ctx.RA = 2148475264u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, ctx.RA);
        }
        asyncloadfileatcallback(ctx, mem);
        ctx.RA = ram.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, ctx.SP + 16u, ctx.RA);
        }
        uint frameSp = ctx.SP;
        ctx.SP = ctx.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)24, ctx.SP, frameSp);
        }
    }

    /// <summary>
    /// Dispatches through slot 2017 and falls back to setasyncfile_Orig when the slot is empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2017)]
    public static void setasyncfile(CpuContext ctx, IMemory mem) {
        Action<CpuContext, IMemory>? trampoline = __HookSlots[2017];
        if (trampoline != null) {
            trampoline(ctx, mem);
            return;
        }
        setasyncfile_Orig(ctx, mem);
    }

    /// <summary>
    /// Reads a stored pointer from GP+6524 and passes it to func_800EB2AC, then handles the
    /// caller's A0. A nonzero A0 is passed to func_800EB204; a zero A0 clears GP+6524 instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setasyncfile_Orig(CpuContext ctx, IMemory mem) {
        PSMemory ram = (PSMemory)mem;
        uint savedSp = ctx.SP;
        ctx.SP = ctx.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-24), ctx.SP, savedSp);
        }
        ram.WriteU32(ctx.SP + 16u, ctx.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
        }
        ctx.S0 = ctx.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, ctx.S0);
        }
        // The slot is addressed relative to GP, so the caller must have GP set to the guest's
        // global area.
        ctx.A0 = ram.ReadU32(ctx.GP + 6524u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, ctx.GP + 6524u, ctx.A0);
        }
        // RA is saved on both paths. Only a nonzero stored value is passed to func_800EB2AC, with
        // A1 = 100.
        if (ctx.A0 == 0u) {
            ram.WriteU32(ctx.SP + 20u, ctx.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, ctx.SP + 20u, ctx.RA);
            }
        } else {
            ram.WriteU32(ctx.SP + 20u, ctx.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, ctx.SP + 20u, ctx.RA);
            }
            ctx.A1 = 100u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, ctx.A1);
            }
            ctx.RA = 2148475316u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, ctx.RA);
            }
            func_800EB2AC(ctx, mem);
        }
        // For a nonzero argument, func_800EB204 is called with the argument, 1, 100 and a constant
        // address (upper half minus 3656). Afterwards GP+6528 is cleared. This routine does not
        // write GP+6524 on this path.
        if (ctx.S0 != 0u) {
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, ctx.A0);
            }
            ctx.A1 = 1u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, ctx.A1);
            }
            ctx.A3 = 2148794368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(7, ctx.A3);
            }
            uint prevA3 = ctx.A3;
            ctx.A3 = ctx.A3 - 3656u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, (short)(-3656), ctx.A3, prevA3);
            }
            ctx.A2 = 100u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, ctx.A2);
            }
            ctx.RA = 2148475356u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, ctx.RA);
            }
            func_800EB204(ctx, mem);
            ram.WriteU32(ctx.GP + 6528u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.GP + 6528u, 0u);
            }
        } else {
            // For a zero argument, GP+6524 is cleared. Example: with X stored there,
            // func_800EB2AC(X, 100) runs first and the slot then becomes 0, so a second call with
            // zero skips func_800EB2AC.
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, ctx.A0);
            }
            ram.WriteU32(ctx.GP + 6524u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, ctx.GP + 6524u, 0u);
            }
        }
        ctx.RA = ram.ReadU32(ctx.SP + 20u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, ctx.SP + 20u, ctx.RA);
        }
        ctx.S0 = ram.ReadU32(ctx.SP + 16u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0);
        }
        uint frameSp = ctx.SP;
        ctx.SP = ctx.SP + 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)24, ctx.SP, frameSp);
        }
    }

    /// <summary>
    /// Dispatches through slot 2018 and falls back to asyncloadsegmentcallback_Orig when no
    /// trampoline is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2018)]
    public static void asyncloadsegmentcallback(CpuContext ctx, IMemory mem) {
        Action<CpuContext, IMemory>? trampoline = __HookSlots[2018];
        if (trampoline != null) {
            trampoline(ctx, mem);
            return;
        }
        asyncloadsegmentcallback_Orig(ctx, mem);
    }
}
