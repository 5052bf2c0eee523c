/*
 * Replays guest routines on CpuContext registers and PSMemory, and routes these and two more
 * routines through replaceable hook slots. Each step in an _Orig body can be mirrored to PgxpCpu
 * when Pgxp.CpuTracking is on. ResetGraph_nfs4_Orig picks a path from the low three bits of A0.
 * One path clears and refills the 128-byte block at 2148663296 + 18828; the other only calls
 * function pointers read from the words just below that block. SetDispMask_nfs4_Orig reads the
 * same block's byte 2 and the same pointer words to make one call, whose argument depends on
 * whether the mask is zero. Each wrapper runs the hook in __HookSlots when one is set, and the
 * _Orig body otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Sdk;

namespace Recompiled;

// Generated hook wrappers for stock function replacement.
public static partial class nfs4_nfs4
{

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ResetGraph_nfs4_Orig(CpuContext c, IMemory m)
    {
        // Frame setup: SP drops 32 bytes and S1, RA and S0 are saved at SP+20, +24 and +16. The L3
        // epilogue restores them from those same slots, so every path must end there.
        PSMemory b = (PSMemory)m;
        uint e1 = c.SP; c.SP = unchecked(c.SP - 32u);
        // Each PgxpCpu call after an instruction mirrors it by MIPS register number (29 = SP, 31 =
        // RA, 16/17 = S0/S1, 2/3 = V0/V1, 4-6 = A0-A2). The eN locals keep a source register's
        // value from before the write, so the tracker gets both the input and the result.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, e1); }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 keeps the caller's A0 across calls. It is the mode source here, and it is passed
        // again to _reset and to the pointer call on the L2 path.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        uint e2 = c.S1; c.V1 = c.S1 & 7u;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 17, 7, c.V1, e2); }
        c.V0 = 3u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        // Dispatch on mode = A0 & 7. Modes 0 and 3 go to L0 (func_801053A8, then the full reset at
        // L1), 5 goes straight to L1, and 1, 2, 4, 6 and 7 take the L2 path. Example: A0 = 13
        // gives 13 & 7 = 5, so the full reset runs without func_801053A8.
        if (c.V1 == c.V0) goto L0;
        // V1 is at most 7 after the mask, so this signed less-than-4 test cleanly splits 0–3 from
        // 4–7.
        uint e21 = c.V1; c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 4, c.V0, e21); }
        if (c.V0 != 0) goto L4;
        c.V0 = 5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != c.V0) goto L2;
        goto L1;
    L4:
        c.V0 = 5u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 != 0) goto L2;
    L0:
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint e3 = c.A0; c.A0 = unchecked(c.A0 + 29844u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 29844, c.A0, e3); }
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
        uint e4 = c.A1; c.A1 = unchecked(c.A1 + 18756u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 18756, c.A1, e4); }
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
        uint e5 = c.A2; c.A2 = unchecked(c.A2 + 18828u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, 18828, c.A2, e5); }
        c.RA = 2148458548u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_801053A8(c, m);
    L1:
        c.S0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        uint e6 = c.S0; c.S0 = unchecked(c.S0 + 18828u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 18828, c.S0, e6); }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.A1 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
        c.A2 = 128u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 2148458572u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _memset(c, m);
        c.RA = 2148458580u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        ResetCallback_nfs4(c, m);
        // The word at base + 18820 is masked to its low 24 bits (16711680 | 65535 = 16777215)
        // before it goes to func_801053B8. The same word is used unmasked as a pointer on the L5
        // path and in SetDispMask.
        c.V0 = 16711680u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.A0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.A0 = b.ReadU32(c.A0 + 18820u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.A0 + 18820u, c.A0); }
        uint e7 = c.V0; c.V0 = c.V0 | 65535u;
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, e7); }
        uint e8 = c.A0; uint e9 = c.V0; c.A0 = e8 & e9;
        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(4, 4, 2, c.A0, e8, e9); }
        c.RA = 2148458604u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_801053B8(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 2148458612u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // _reset gets the caller's original A0 again. Its V0 result is stored in block byte 0 and
        // read back, so later steps use only its low 8 bits.
        _reset(c, m);
        // A0 can be set this early because no call occurs before the memset below. That memset
        // fills block offsets 16..107 (92 bytes) with A1's all-ones value.
        uint e10 = c.S0; c.A0 = unchecked(c.S0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 16, c.A0, e10); }
        b.WriteU8(c.S0, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
        c.V0 = b.ReadU8(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.V1 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        b.WriteU8(c.S0 + 1u, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1); }
        // Byte 0 (call it n) indexes two tables with a 4-byte stride. The halfwords at base +
        // 18956 + 4·n and base + 18968 + 4·n go to block offsets 4 and 6; for example, n = 2 reads
        // both tables at offset 8.
        uint e11 = c.V0; c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, e11); }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint e12 = c.V1; uint e13 = c.V0; c.V1 = unchecked(e12 + e13);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, e12, e13); }
        c.V1 = b.ReadU16(c.V1 + 18956u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 18956u, c.V1); }
        c.V0 = b.ReadU8(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        uint e14 = c.V0; c.V0 = unchecked(c.V0 << 2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, e14); }
        b.WriteU16(c.S0 + 4u, (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S0 + 4u, c.V1); }
        c.At = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
        uint e15 = c.At; uint e16 = c.V0; c.At = unchecked(e15 + e16);
        if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, e15, e16); }
        c.V0 = b.ReadU16(c.At + 18968u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.At + 18968u, c.V0); }
        c.A2 = 92u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        b.WriteU16(c.S0 + 6u, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 6u, c.V0); }
        c.RA = 2148458688u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _memset(c, m);
        // This second fill covers offsets 108..127 (20 bytes). Together with the fill above, every
        // byte from offset 16 to the block end at 128 is all ones. SetDispMask refills these same
        // 20 bytes at base + 18936.
        uint e17 = c.S0; c.A0 = unchecked(c.S0 + 108u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, 108, c.A0, e17); }
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 2148458704u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _memset(c, m);
        // V0 returns block byte 0, the value stored from _reset.
        c.V0 = b.ReadU8(c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        goto L3;
    L2:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU8(c.V0 + 18830u);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint e18 = c.V0; c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, e18); }
        if (c.V0 != 0) goto L5;
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint e19 = c.A0; c.A0 = unchecked(c.A0 + 29876u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 29876, c.A0, e19); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 18824u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18824u, c.V0); }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
        c.RA = 2148458768u;
        // Dispatcher.Call invokes the target whose address is in V0. RA is set first to the guest
        // return location.
        Dispatcher.Call(c, m, c.V0);
    L5:
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 18820u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18820u, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 52u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 52u, c.V0); }
        c.A0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = 2148458796u;
        Dispatcher.Call(c, m, c.V0);
    L3:
        c.RA = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint e20 = c.SP; c.SP = unchecked(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, e20); }
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1933)]
    public static void SetDispMask_nfs4(CpuContext c, IMemory m)
    {
        // Slot 1933 matches the HookSlot attribute. A registered hook replaces the stock body
        // entirely; SetDispMask_nfs4_Orig runs only when the slot is null.
        var hookFn = __HookSlots[1933];
        if (hookFn != null) { hookFn(c, m); return; }
        SetDispMask_nfs4_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SetDispMask_nfs4_Orig(CpuContext c, IMemory m)
    {
        PSMemory b = (PSMemory)m;
        uint e1 = c.SP; c.SP = unchecked(c.SP - 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, e1); }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // S1 points at block byte 2 (2148663296 + 18830), the same byte that ResetGraph's L2 path
        // tests.
        c.S1 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(17, c.S1); }
        uint e2 = c.S1; c.S1 = unchecked(c.S1 + 18830u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 18830, c.S1, e2); }
        b.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
        c.V0 = b.ReadU8(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        uint e3 = c.V0; c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 2, c.V0, e3); }
        // When that byte is 2 or more, L1 first calls the pointer at base + 18824 with a fixed
        // address and the mask argument, then rejoins at L0.
        if (c.V0 == 0) goto L1;
        // S0 keeps the mask argument across the calls that follow.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    L0:
        if (c.S0 == 0) goto L2;
        uint e10 = c.S1; c.A0 = unchecked(c.S1 + 106u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 106, c.A0, e10); }
    L_Mid:
        c.A0 = 50331648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 18820u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18820u, c.V0); }
        if (c.S0 == 0) goto L4;
        uint e11 = c.A0; c.A0 = unchecked(c.A0 | 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 1, c.A0, e11); }
        c.A0 = 50331648u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
    Ltail:
        c.V0 = b.ReadU32(c.V0 + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 16u, c.V0); }
        c.RA = 2148458948u;
        Dispatcher.Call(c, m, c.V0);
        c.RA = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint e18 = c.SP; c.SP = unchecked(c.SP + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, e18); }
        return;
    L1:
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        c.A0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        uint e4 = c.A0; c.A0 = unchecked(c.A0 + 29988u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 29988, c.A0, e4); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        c.V0 = b.ReadU32(c.V0 + 18824u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 18824u, c.V0); }
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
        c.RA = 2148458888u;
        Dispatcher.Call(c, m, c.V0);
        goto L0;
    L2:
        uint e12 = c.S1; c.A0 = unchecked(c.S1 + 106u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 106, c.A0, e12); }
        c.A1 = 4294967295u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.A2 = 20u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        c.RA = 2148458908u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        _memset(c, m);
        goto L_Mid;
    L4:
        uint e13 = c.A0; c.A0 = unchecked(c.A0 | 1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 1, c.A0, e13); }
        goto Ltail;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1934)]
    public static void DrawSync_nfs4(CpuContext c, IMemory m)
    {
        // Same hook rule with slot 1934.
        var hookFn = __HookSlots[1934];
        if (hookFn != null) { hookFn(c, m); return; }
        DrawSync_nfs4_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawSync_nfs4_Orig(CpuContext c, IMemory m)
    {
        // The stock body is not replayed instruction by instruction; it is handed to
        // LibGpu.DrawSync with the same context and memory, and no guest frame is set up here.
        LibGpu.DrawSync(c, m);
        return;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1935)]
    public static void _image(CpuContext c, IMemory m)
    {
        // Slot 1935 follows the same rule: a hook, if set, runs instead of _image_Orig.
        var hookFn = __HookSlots[1935];
        if (hookFn != null) { hookFn(c, m); return; }
        _image_Orig(c, m);
    }
}
