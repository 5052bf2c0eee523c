/*
 * These are recompiled MIPS routines from the front end. They run against a shared CpuContext
 * register file and PSMemory. Each routine has a public entry that checks its hook slot and
 * otherwise runs its _Orig body. Arguments arrive in A0, and the lap lookup returns its answer in
 * V0. Both _Orig bodies move SP down to open a frame and move it back before returning, so the
 * caller sees SP unchanged. When Pgxp.CpuTracking is on, each register or memory step is mirrored
 * to PgxpCpu right after it happens.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(431)]
    public static void Front_GetLapsForType__Fv(CpuContext c, IMemory m) {
        // A non-null delegate in slot 431 replaces the whole routine and the _Orig body is
        // skipped, so the delegate must leave the result in V0 itself.
        Action<CpuContext, IMemory> action = __HookSlots[431];
        if (action != null) {
            action(c, m);
        } else {
            Front_GetLapsForType__Fv_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_GetLapsForType__Fv_Orig(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here.
        PSMemory r = (PSMemory)m;
        uint num = c.SP;
        c.SP -= 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -8, c.SP, num);
        }
        // This builds a two-entry halfword table on the stack, with 2 at SP and 4 at SP+2; only
        // the first branch reads it.
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        r.WriteU16(c.SP, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP, c.V0);
        }
        c.V0 = 4u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        r.WriteU16(c.SP + 2, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 2, c.V0);
        }
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint v = c.V0;
        // A0 points at a structure at the fixed base plus 22712, and the byte at its offset 4
        // selects the branch.
        c.A0 = c.V0 + 22712;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 2, 22712, c.A0, v);
        }
        c.V1 = r.ReadU8(c.A0 + 4);
        if (Pgxp.CpuTracking) {
            // Byte loads carry no tracked precision, so the destination register is invalidated
            // instead of recorded.
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0) {
            // An index byte at A0+0x46 selects a second byte at A0+index+0x2D; for example, index
            // 3 reads A0+0x30.
            c.V0 = r.ReadU8(c.A0 + 0x46);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint v2 = c.V0;
            uint a = c.A0;
            c.V0 = v2 + a;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 4, c.V0, v2, a);
            }
            c.V0 = r.ReadU8(c.V0 + 0x2D);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            uint v3 = c.V0;
            // Doubling turns that byte into a halfword offset into the stack table: 0 selects SP,
            // giving 2, and 1 selects SP+2, giving 4.
            c.V0 <<= 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 1, c.V0, v3);
            }
            uint a2 = c.SP;
            uint a3 = c.V0;
            c.V0 = a2 + a3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 29, 2, c.V0, a2, a3);
            }
            // The halfword is sign-extended into V0, which is the returned lap count.
            c.V0 = (uint)(short)r.ReadU16(c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.V0, c.V0);
            }
        } else {
            // When the selector byte equals 2, the result instead comes from a second structure at
            // the base plus 23952.
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(4, c.A0);
            }
            uint v4 = c.A0;
            c.A0 = c.A0 + 23952;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 23952, c.A0, v4);
            }
            c.V1 = r.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.A0 + 4, c.V1);
            }
            c.A1 = r.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.A0 + 24, c.A1);
            }
            uint v5 = c.V1;
            // These steps compute A1 + 12*V1: a shift gives 2*V1, the add gives 3*V1, and a shift
            // by 2 gives 12*V1. For example, V1 = 3 gives offset 36, and the byte at offset 2 of
            // that 12-byte entry is read.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 1, c.V0, v5);
            }
            uint v6 = c.V0;
            uint v7 = c.V1;
            c.V0 = v6 + v7;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, v6, v7);
            }
            uint v8 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, v8);
            }
            uint a4 = c.A1;
            uint a5 = c.V0;
            c.V0 = a4 + a5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 5, 2, c.V0, a4, a5);
            }
            c.V1 = r.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = r.ReadU32(c.A0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.A0 + 8, c.V0);
            }
            // The word at A0+8 is added to that byte to form the index for the next table.
            uint v9 = c.V1;
            uint v10 = c.V0;
            c.V1 = v9 + v10;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, v9, v10);
            }
            uint v11 = c.V1;
            // The index is multiplied by 84 using shifts and adds: 5x, 20x, 21x, 84x. For example,
            // 2 gives 168, and A1 plus 168 plus 0x69 is the byte returned in V0.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 3, 2, c.V0, v11);
            }
            uint v12 = c.V0;
            uint v13 = c.V1;
            c.V0 = v12 + v13;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, v12, v13);
            }
            uint v14 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, v14);
            }
            uint v15 = c.V0;
            uint v16 = c.V1;
            c.V0 = v15 + v16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 3, c.V0, v15, v16);
            }
            uint v17 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2, 2, 2, c.V0, v17);
            }
            uint v18 = c.V0;
            uint a6 = c.A1;
            c.V0 = v18 + a6;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 2, 5, c.V0, v18, a6);
            }
            c.V0 = r.ReadU8(c.V0 + 0x69);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        // Popping the 8-byte frame leaves the stack table in memory the caller no longer owns.
        uint num2 = c.SP;
        c.SP += 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 8, c.SP, num2);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(432)]
    public static void Front_InitStream__FR9tFEStream(CpuContext c, IMemory m) {
        // Slot 432 lets a registered delegate take over stream initialisation entirely.
        Action<CpuContext, IMemory> action = __HookSlots[432];
        if (action != null) {
            action(c, m);
        } else {
            Front_InitStream__FR9tFEStream_Orig(c, m);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Front_InitStream__FR9tFEStream_Orig(CpuContext c, IMemory m) {
        PSMemory r = (PSMemory)m;
        uint num = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -24, c.SP, num);
        }
        // RA is saved in the frame because the nested call overwrites it, and it is reloaded after
        // the call returns.
        r.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 16, c.RA);
        }
        // This clears three halfwords at offsets 0, 2 and 4 of the structure passed in A0.
        r.WriteU16(c.A0, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0, 0u);
        }
        r.WriteU16(c.A0 + 2, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 2, 0u);
        }
        r.WriteU16(c.A0 + 4, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 4, 0u);
        }
        // A0 is then overwritten with the base plus 21804, so the car-list initialiser receives
        // that fixed address rather than the stream.
        c.A0 = 2148597760u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }
        uint num2 = c.A0;
        c.A0 = c.A0 + 21804;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 21804, c.A0, num2);
        }
        // RA is set to a fixed return address before the direct call, matching the call sequence
        // of the routine.
        c.RA = 2147647692u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        InitializeIngameCarList__11tCarManager(c, m);
        c.RA = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
        uint num3 = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, num3);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(433)]
    public static void Front_InitPlayerCars__FR9tFEStream(CpuContext c, IMemory m) {
        // Slot 433 follows the same dispatch, with the fallback going to
        // Front_InitPlayerCars__FR9tFEStream_Orig.
        Action<CpuContext, IMemory> action = __HookSlots[433];
        if (action != null) {
            action(c, m);
        } else {
            Front_InitPlayerCars__FR9tFEStream_Orig(c, m);
        }
    }
}
