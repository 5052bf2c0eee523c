/*
 * Runs game routines written as MIPS-style steps against an emulated CPU context and memory:
 * arguments arrive in A0 and A1, results leave in V0, and each body shown saves and restores its
 * callee-saved registers and RA in its own stack frame. Each public entry checks a hook slot and
 * runs the delegate there instead of its _Orig body when one is set. Every register or memory step
 * is mirrored to PgxpCpu while Pgxp.CpuTracking is on. Device_Fail__Fi calls Device_VerifyType__Fi
 * and keeps a failure counter for each of two port slots based on its result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [HookSlot(1321)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_ReleaseCarCluts__FP8Car_tObj(CpuContext c, IMemory m)
        {
            // A delegate in slot 1321 replaces the routine entirely, and the _Orig body runs only
            // when the slot is empty. A hook that still wants the default behaviour has to call
            // _Orig itself.
            var dispatch = __HookSlots[1321];
            if (dispatch is { })
            {
                dispatch(c, m);
                return;
            }
            CarIO_ReleaseCarCluts__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_ReleaseCarCluts__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory makes it
            // throw InvalidCastException.
            PSMemory b = (PSMemory)m;
            uint oldSp = c.SP;
            // Opens a 32-byte frame with S0 at +16, S1 at +20 and RA at +24. All three are
            // restored before SP is put back at the end.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 counts passes from zero. It sits in a callee-saved register so the count survives
            // the call into the texture code.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 takes the starting entry index from the word at offset 2116 of the object in A0.
            // A0 is later reused for the call argument, so the object pointer is not kept.
            c.S1 = b.ReadU32(c.A0 + 2116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.A0 + 2116u, c.S1);
            while (true)
            {
                // Polls interrupts once per pass, so pending ones can run during the walk.
                Interrupts.Poll(c, m);
                // The table base is reloaded from GP+4552 on every pass because V1 is not
                // preserved across the texture call.
                c.V1 = b.ReadU32(c.GP + 4552u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 4552u, c.V1);
                uint index = c.S1;
                // Entries are 16 bytes wide. Index 10 gives offset 160, so its flags are at
                // base+174 and its id at base+162.
                c.V0 = c.S1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 4, c.V0, index);
                uint offset = c.V0;
                uint table = c.V1;
                c.V1 = offset + table;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 3, c.V1, offset, table);
                c.V0 = b.ReadU16(c.V1 + 14u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 14u, c.V0);
                uint flags = c.V0;
                // Only bit 0x80 of the flags halfword decides whether the entry is released.
                c.V0 = c.V0 & 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, flags);
                if (c.V0 != 0u)
                {
                    // The id is sign-extended from the halfword at entry+2 and passed in A0 to
                    // Texture_MenuReleaseClutId__Fs.
                    c.A0 = (uint)(short)b.ReadU16(c.V1 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 2u, c.A0);
                    // The whole flags halfword is zeroed, not just bit 0x80, before the call. A
                    // later walk over the same table therefore skips this entry.
                    b.WriteU16(c.V1 + 14u, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 14u, 0u);
                    // RA is given a fixed value before the call, the way a MIPS jal sets it.
                    c.RA = 2148262276u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Texture_MenuReleaseClutId__Fs(c, m);
                }
                uint count = c.S0;
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, count);
                uint next = c.S0;
                // The loop stops once S0 reaches 51, so 51 consecutive entries are visited, from
                // the start index through start+50. A start of 10 covers entries 10 to 60.
                c.V0 = (uint)((int)c.S0 < 51 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)51, c.V0, next);
                if (c.V0 == 0u)
                {
                    break;
                }
                uint current = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, current);
            }
            uint last = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, last);
            // Restores RA, S1 and S0 from the frame so the caller's callee-saved registers come
            // back unchanged.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }
        [HookSlot(1322)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_VerifyType__Fi(CpuContext c, IMemory m)
        {
            // Slot 1322 works the same way: a registered delegate runs in place of
            // Device_VerifyType__Fi_Orig.
            var dispatch = __HookSlots[1322];
            if (dispatch is { })
            {
                dispatch(c, m);
                return;
            }
            Device_VerifyType__Fi_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_VerifyType__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // V0 is built from a fixed upper half plus a negative offset and then loaded. The
            // resulting word gates the whole check.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 6836u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6836u, c.V0);
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // When the gating word is zero, the routine returns 1 without touching the device
            // table. S0 is saved in both branches because only the non-zero branch uses it.
            if (c.V0 == 0u)
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint deviceBase = c.V0;
                c.V0 = c.V0 - 1116u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1116), c.V0, deviceBase);
                uint port = c.A0;
                // Device entries are 8 bytes, indexed by the raw port in A0. Port 1 lands at
                // offset 8 and port 3 at offset 24.
                c.V1 = c.A0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, port);
                uint entryOffset = c.V1;
                uint deviceTable = c.V0;
                c.S0 = entryOffset + deviceTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, entryOffset, deviceTable);
                c.V0 = b.ReadU8(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A non-zero byte at entry+4 makes the routine return 0 with no further work.
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    c.V1 = 2148597760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint stateBase = c.V1;
                    c.V1 = c.V1 + 22712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)22712, c.V1, stateBase);
                    uint portIndex = c.A0;
                    // The port is folded to 0 or 1 and then negated into an all-zero or all-ones
                    // mask in A1. Masking with 2 gives the state offset, so port 0 uses the
                    // halfword at state+862 and every other port uses the one at state+864.
                    c.A0 = (uint)(0u < portIndex ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(4, 0, 4, c.A0, 0u, portIndex);
                    uint isSecond = c.A0;
                    c.A1 = 0u - isSecond;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 4, c.A1, 0u, isSecond);
                    uint mask = c.A1;
                    c.V0 = c.A1 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)2, c.V0, mask);
                    uint stateOffset = c.V0;
                    uint stateTable = c.V1;
                    c.S1 = stateOffset + stateTable;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 3, c.S1, stateOffset, stateTable);
                    // The byte at entry+5 is compared with the remembered halfword for this port
                    // slot. A match returns 1 and resets nothing.
                    c.V1 = b.ReadU8(c.S0 + 5u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = (uint)(short)b.ReadU16(c.S1 + 862u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 862u, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint playerBase = c.V0;
                        c.V0 = c.V0 + 17572u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)17572, c.V0, playerBase);
                        uint playerMask = c.A1;
                        // The same mask selects a 4-byte slot in a second table, and the word at
                        // slot+96 becomes A1. A0 still holds the folded 0 or 1, so
                        // InGame_ResetPSXController__Fii receives that index and word.
                        c.V1 = c.A1 & 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 5, (ushort)4, c.V1, playerMask);
                        uint playerOffset = c.V1;
                        uint playerTable = c.V0;
                        c.V1 = playerOffset + playerTable;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, playerOffset, playerTable);
                        c.A1 = b.ReadU32(c.V1 + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 96u, c.A1);
                        c.RA = 2148262440u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        InGame_ResetPSXController__Fii(c, m);
                        // The byte at entry+5 is read again after the call and stored as the new
                        // remembered halfword. A later call with the same byte then takes the
                        // matching path. V0 is forced to 1, so the callee's return value is
                        // dropped.
                        c.V1 = b.ReadU8(c.S0 + 5u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        b.WriteU16(c.S1 + 862u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 862u, c.V1);
                    }
                }
            }
            // Restores RA, S1 and S0. V0 carries the 0 or 1 result back to the caller.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }
        [HookSlot(1323)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_Fail__Fi(CpuContext c, IMemory m)
        {
            // Slot 1323 follows the same hook-or-_Orig pattern.
            var dispatch = __HookSlots[1323];
            if (dispatch is { })
            {
                dispatch(c, m);
                return;
            }
            Device_Fail__Fi_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_Fail__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint oldSp = c.SP;
            // A 24-byte frame holds S0 at +16 and RA at +20.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // The port is copied into S0 because Device_VerifyType__Fi can change A0, A1 and V1
            // before it returns.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 2148262500u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Device_VerifyType__Fi(c, m);
            // A zero result from the check counts as a failure; a non-zero result clears the
            // counter.
            if (c.V0 == 0u)
            {
                uint port = c.S0;
                // As in the check, port 0 uses the first counter byte and every other port uses
                // the byte after it.
                c.V0 = (uint)(0u < port ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 16, c.V0, 0u, port);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint failBase = c.V1;
                c.V1 = c.V1 - 3860u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-3860), c.V1, failBase);
                uint portIndex = c.V0;
                uint failTable = c.V1;
                c.A0 = portIndex + failTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 3, c.A0, portIndex, failTable);
                c.V1 = b.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint failures = c.V1;
                // While the counter is below 9, each failing call adds one and returns 0. Once it
                // is 9 or more, the call returns 1 and leaves it unchanged. Starting from 0, nine
                // failing calls bring it to 9, and the tenth is the first to return 1.
                c.V0 = (uint)(c.V1 < 9u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)9, c.V0, failures);
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, failures);
                    b.WriteU8(c.A0, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.V0 = c.V1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, failures);
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                uint port = c.S0;
                c.V0 = (uint)(0u < port ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 0, 16, c.V0, 0u, port);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint failBase = c.V1;
                c.V1 = c.V1 - 3860u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-3860), c.V1, failBase);
                uint portIndex = c.V0;
                uint failTable = c.V1;
                c.V0 = portIndex + failTable;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, portIndex, failTable);
                // A passing check zeroes this slot's counter and returns 0. After that, ten
                // failing calls in a row are needed before 1 is returned again.
                b.WriteU8(c.V0, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0u);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // Restores RA and S0 and releases the frame, leaving the 0 or 1 result in V0.
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp);
        }
        [HookSlot(1324)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_Update__Fv(CpuContext c, IMemory m)
        {
            // Slot 1324 follows the same pattern: a registered delegate runs in place of
            // Device_Update__Fv_Orig.
            var dispatch = __HookSlots[1324];
            if (dispatch is { })
            {
                dispatch(c, m);
                return;
            }
            Device_Update__Fv_Orig(c, m);
        }
    }
}
