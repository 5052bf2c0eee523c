/*
 * Three near-identical routines each take a record pointer in A0, call PinkSlipsPreSave__Fv, and
 * fill that record: a single 0 word when the call returns zero, otherwise 1 followed by a word
 * read from a fixed global plus a per-routine offset (3360, 2960 or 3084). Each then clears one
 * byte and sets the next to 1, 3 or 5 in a fixed global block, and unwinds its 24-byte stack
 * frame. Every register and memory effect is mirrored to PgxpCpu when Pgxp.CpuTracking is on. The
 * HookSlot wrappers run the delegate stored in __HookSlots in place of the original body, falling
 * back to the _Orig method when the slot is null.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
namespace Recompiled;
public static partial class nfs4_front
{
    // Original (non-hookable) implementation.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CC04_Orig(CpuContext c, IMemory m)
    {
        // The explicit cast throws InvalidCastException when m is not a PSMemory.
        var mem = (PSMemory)m;
        // Prologue reserves 24 bytes; S0 and RA are saved at SP+16 and SP+20 and the epilogue
        // reloads them from the same slots, so both ends must change together. Register numbers
        // passed to PgxpCpu follow MIPS numbering (29 SP, 31 RA, 16 S0, 4 A0, 2 V0, 3 V1).
        var __sp1 = c.SP; c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp1);
        mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The record pointer is copied into S0 so it survives the call below, which may change A0.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the return address the emulated call would have used before the call
        // runs as a direct C# method call.
        c.RA = 2147666968u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PinkSlipsPreSave__Fv(c, m);
        // V0 holds the call's result; zero takes the short path, which writes only the first word
        // of the record.
        if (c.V0 != 0) goto L2;
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Only the word at S0 is written on this path; the word at S0+4 keeps whatever it held
        // before.
        mem.WriteU32(c.S0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
        goto L0;
    L2:
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word read from this fixed global address becomes the base for the record's second
        // word.
        c.V0 = mem.ReadU32(c.V0 + 7904u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
        c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        // For example, a loaded value of 0x80100000 gives 0x80100D20 at S0+4, since 3360 is 0xD20.
        var __sp2 = c.V0; c.V0 = unchecked(c.V0 + 3360u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3360), c.V0, __sp2);
        // Both outcomes reach L0; the goto only skips the tracking call when tracking is off.
        mem.WriteU32(c.S0 + 4, c.V0); if (!Pgxp.CpuTracking) goto L0;
        PgxpCpu.Sw(2, c.S0 + 4, c.V0);
    L0:
        c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Both paths meet here; adding 70 and 71 to this base addresses two adjacent bytes in a
        // fixed block.
        var __sp3 = c.V0; c.V0 = unchecked(c.V0 + 22712u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, __sp3);
        c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Byte stores are reported through InvalidateMem rather than a store call.
        mem.WriteU8(c.V0 + 70u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70u, 0);
        // Only the low byte of V1 is stored, here 1; the sibling routines store 3 and 5 in the
        // same byte.
        mem.WriteU8(c.V0 + 71u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 71u, c.V1);
        // Epilogue reloads RA and S0 from the prologue's slots, then releases the 24 bytes so SP
        // matches its value on entry.
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var __sp4 = c.SP; c.SP = unchecked(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp4);
    }
    // Hookable wrapper routes to slot (or Orig when unhooked).
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(478)]
    public static void func_8002CC60(CpuContext c, IMemory m)
    {
        // When the slot holds a delegate, the _Orig body does not run at all after the hook
        // returns.
        var __h = __HookSlots[478];
        if (__h is not null) { __h(c, m); return; }
        func_8002CC60_Orig(c, m);
    }

    // Original (non-hookable) implementation.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CC60_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var __sp1 = c.SP; c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp1);
        mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // Same layout as func_8002CC04_Orig; only this return address, the offset and the stored
        // byte differ.
        c.RA = 2147667060u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PinkSlipsPreSave__Fv(c, m);
        if (c.V0 != 0) goto L2;
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.S0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
        goto L0;
    L2:
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 7904u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
        c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        // With a loaded value of 0x80100000 the second word becomes 0x80100B90, since 2960 is
        // 0xB90.
        var __sp2 = c.V0; c.V0 = unchecked(c.V0 + 2960u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)2960), c.V0, __sp2);
        mem.WriteU32(c.S0 + 4, c.V0); if (!Pgxp.CpuTracking) goto L0;
        PgxpCpu.Sw(2, c.S0 + 4, c.V0);
    L0:
        c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __sp3 = c.V0; c.V0 = unchecked(c.V0 + 22712u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, __sp3);
        // This routine stores 3 in the byte at base+71.
        c.V1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU8(c.V0 + 70u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70u, 0);
        mem.WriteU8(c.V0 + 71u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 71u, c.V1);
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var __sp4 = c.SP; c.SP = unchecked(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp4);
    }
    // Hookable wrapper routes to slot (or Orig when unhooked).
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(479)]
    public static void func_8002CCBC(CpuContext c, IMemory m)
    {
        // Slot 479 is checked on every call, so a hook installed or removed between calls takes
        // effect on the next one.
        var __h = __HookSlots[479];
        if (__h is not null) { __h(c, m); return; }
        func_8002CCBC_Orig(c, m);
    }

    // Original (non-hookable) implementation.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002CCBC_Orig(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        var __sp1 = c.SP; c.SP -= 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __sp1);
        mem.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // Same layout as the two routines above; only this return address, the offset and the
        // stored byte differ.
        c.RA = 2147667152u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        PinkSlipsPreSave__Fv(c, m);
        if (c.V0 != 0) goto L2;
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.S0, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
        goto L0;
    L2:
        c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU32(c.V0 + 7904u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904u, c.V0);
        c.V1 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU32(c.S0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0, c.V1);
        // With a loaded value of 0x80100000 the second word becomes 0x80100C0C, since 3084 is
        // 0xC0C.
        var __sp2 = c.V0; c.V0 = unchecked(c.V0 + 3084u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3084), c.V0, __sp2);
        mem.WriteU32(c.S0 + 4, c.V0); if (!Pgxp.CpuTracking) goto L0;
        PgxpCpu.Sw(2, c.S0 + 4, c.V0);
    L0:
        c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var __sp3 = c.V0; c.V0 = unchecked(c.V0 + 22712u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)22712), c.V0, __sp3);
        // This routine stores 5 in the byte at base+71.
        c.V1 = 5u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        mem.WriteU8(c.V0 + 70u, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 70u, 0);
        mem.WriteU8(c.V0 + 71u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 71u, c.V1);
        c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var __sp4 = c.SP; c.SP = unchecked(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp4);
    }
    // Hookable wrapper routes to slot (or Orig when unhooked).
    [MethodImpl(MethodImplOptions.NoInlining), HookSlot(480)]
    public static void MenuExtended_GoToRace__FR12tMenuCommand(CpuContext c, IMemory m)
    {
        // Slot 480 follows the same pattern: a non-null hook replaces the _Orig call entirely.
        var __h = __HookSlots[480];
        if (__h is not null) { __h(c, m); return; }
        MenuExtended_GoToRace__FR12tMenuCommand_Orig(c, m);
    }
}
