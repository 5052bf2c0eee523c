/*
 * Manages a credit-manager object in emulated memory whose base address arrives in A0. Each public
 * entry point first checks its hook slot and, when a delegate is installed there, runs it instead
 * of the _Orig body. Setup clears the loaded flag at offset 16, the flag at offset 20 and the word
 * at offset 4. Init runs only while offset 16 is zero: it formats a file name, reserves memory of
 * that file's size, loads the file there, records the block address at offset 0 and sets offset 16
 * to 1. RealDeInit purges that block and clears offset 16, so Init and RealDeInit pair up around
 * that flag, while func_80035D90 sets offset 20. Register changes and stores are mirrored to
 * PgxpCpu when Pgxp.CpuTracking is on.
 */
namespace Recompiled;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    /// <summary>
    /// Slot 582 in __HookSlots decides the path: a non-null delegate takes over entirely and
    /// Setup__14tCreditManager_Orig is skipped.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(582)]
    public static void Setup__14tCreditManager(CpuContext c, IMemory m) { var hook = __HookSlots[582]; if (hook is not null) { hook(c, m); return; } Setup__14tCreditManager_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Setup__14tCreditManager_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Zeroing offset 16 is what lets a later Init perform the load.
        mem.WriteU32(c.A0+16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0+16u, 0);
        mem.WriteU32(c.A0+20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0+20u, 0);
        mem.WriteU32(c.A0+4, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0+4u, 0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(583)]
    public static void Init__14tCreditManageri(CpuContext c, IMemory m) { var hook = __HookSlots[583]; if (hook is not null) { hook(c, m); return; } Init__14tCreditManageri_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Init__14tCreditManageri_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t; uint at; ulong prod;
        // Opens a 104-byte frame with S0 and RA saved at SP+96 and SP+100. SP+16 onward holds the
        // formatted file name shared by sprintf, filesize and loadfileatadrz.
        t=c.SP; c.SP=c.SP-104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -104, c.SP, t);
        mem.WriteU32(c.SP+96, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+96u, c.S0);
        c.S0=c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP+100, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+100u, c.RA);
        c.V0=mem.ReadU32(c.S0+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+16u, c.V0);
        // A nonzero offset 16 means the file is already loaded, so a repeated Init skips
        // everything and keeps the existing block.
        if (c.V0==0) {
          c.V0=mem.ReadU32(c.S0+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+20u, c.V0);
          // Offset 20 is the flag func_80035D90 sets to 1; it is cleared here and again further
          // down.
          if (c.V0!=0) {
            mem.WriteU32(c.S0+20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+20u, 0);
          }
          at=c.SP; c.A0=c.SP+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, at);
          // Resets per-load state: offset 28 to 0xFFFFFFFF, offset 8 to 0x80 and offsets 20, 32,
          // 36, 40, 44 and 52 to zero.
          c.V0=0xffffffff; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          mem.WriteU32(c.S0+28, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+28u, c.V0);
          c.V0=0x80; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          mem.WriteU32(c.S0+8, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+8u, c.V0);
          c.V0=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          c.A1=0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
          mem.WriteU32(c.S0+52, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+52u, 0);
          mem.WriteU32(c.S0+36, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+36u, 0);
          mem.WriteU32(c.S0+40, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+40u, 0);
          mem.WriteU32(c.S0+44, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+44u, 0);
          mem.WriteU32(c.S0+20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+20u, 0);
          mem.WriteU32(c.S0+32, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+32u, 0);
          // sprintf receives the stack buffer in A0, the format at 0x80010000+6156 in A1, the word
          // at 0x80110000+30644 in A2 and the byte at 0x80110000+23544 in A3. The byte load has no
          // tracked value, so register 7 is invalidated instead.
          c.A2=mem.ReadU32(c.V0+30644); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0+30644u, c.A2);
          c.V0=0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
          c.A3=mem.ReadU8(c.V0+23544); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
          t=c.A1; c.A1=c.A1+6156; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 6156, c.A1, t);
          // RA holds the fixed return address of each call site before the call, so any code
          // reading RA sees the expected value.
          c.RA=0x80035D2C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.sprintf(c,m);
          t=c.SP; c.A0=c.SP+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
          c.RA=0x80035D34; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.filesize(c,m);
          c.A0=0x80010000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
          t=c.A0; c.A0=c.A0+6172; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 6172, c.A0, t);
          c.A1=c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
          c.A2=0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
          c.RA=0x80035D48; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          // Reserves a block sized by the filesize result, with 0x80010000+6172 in A0 and zero in
          // A2. The returned address is stored at offset 0 before the load so that RealDeInit can
          // purge it.
          nfs4_nfs4.reservememadr(c,m);
          t=c.SP; c.A0=c.SP+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
          c.A1=c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
          mem.WriteU32(c.S0, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0, c.A1);
          c.RA=0x80035D58; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.loadfileatadrz(c,m);
          t=c.SP; c.A0=c.SP+16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
          c.RA=0x80035D60; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.filesize(c,m);
          c.V1=0xca450000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
          at=c.V1; c.V1=c.V1|0x87e7; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x87e7, c.V1, at);
          // Forms the unsigned 64-bit product of the file size and 0xCA4587E7; HI shifted right by
          // 8 gives floor(size*0xCA4587E7/2^40). For size 1000, HI is 790 and 790>>8 is 3, so
          // offset 24 gets 3.
          t=c.V0; at=c.V1; prod=(ulong)t*at; c.LO=(uint)prod; c.HI=(uint)(prod>>32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, t, at, false);
          c.V0=1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
          // The loaded flag is set only after the load and the size query, marking the block at
          // offset 0 as owned.
          mem.WriteU32(c.S0+16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+16u, c.V0);
          c.T0=c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
          at=c.T0; c.V0=c.T0>>8; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 8, 8, c.V0, at);
          mem.WriteU32(c.S0+24, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+24u, c.V0);
        }
        // Restores RA and S0 and frees the frame on both paths, whether or not the load ran.
        c.RA=mem.ReadU32(c.SP+100); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+100u, c.RA);
        c.S0=mem.ReadU32(c.SP+96); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+96u, c.S0);
        t=c.SP; c.SP=c.SP+104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, t);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(584)]
    public static void func_80035D90(CpuContext c, IMemory m) { var hook = __HookSlots[584]; if (hook is not null) { hook(c, m); return; } func_80035D90_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80035D90_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        // Sets offset 20 to 1; Init and RealDeInit both clear it.
        c.V0=1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.A0+20, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0+20u, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(585)]
    public static void RealDeInit__14tCreditManager(CpuContext c, IMemory m) { var hook = __HookSlots[585]; if (hook is not null) { hook(c, m); return; } RealDeInit__14tCreditManager_Orig(c, m); }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RealDeInit__14tCreditManager_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint t;
        t=c.SP; c.SP=c.SP-24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t);
        mem.WriteU32(c.SP+16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+16u, c.S0);
        c.S0=c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        mem.WriteU32(c.SP+20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+20u, c.RA);
        c.V0=mem.ReadU32(c.S0+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+16u, c.V0);
        // With offset 16 at zero there is no block to free, so only offset 20 is cleared.
        if (c.V0==0) {
          mem.WriteU32(c.S0+20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+20u, 0);
        }
        else {
          mem.WriteU32(c.S0+20, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+20u, 0);
          // Frees the block at offset 0 through purgememadr, then clears offset 16 so a second
          // RealDeInit frees nothing and Init can load again.
          c.A0=mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
          c.RA=0x80035DC8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
          nfs4_nfs4.purgememadr(c,m);
          mem.WriteU32(c.S0+16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+16u, 0);
        }
        c.RA=mem.ReadU32(c.SP+20); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+20u, c.RA);
        c.S0=mem.ReadU32(c.SP+16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16u, c.S0);
        t=c.SP; c.SP=c.SP+24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(586)]
    public static void Draw__14tCreditManagerb(CpuContext c, IMemory m) { var hook = __HookSlots[586]; if (hook is not null) { hook(c, m); return; } Draw__14tCreditManagerb_Orig(c, m); }
}
