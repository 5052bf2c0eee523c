/*
 * Reports in V0 whether the bit mask passed in A0 is active for the controller whose index arrives
 * in A1, giving 1 or 0. It works on a MIPS register context and guest memory. It saves the
 * callee-saved registers and calls func_800E4E08. It then finds a 32-byte record at 0x8013FBA4 +
 * index*32 and returns 0 at once if that record's byte +4 is nonzero. Otherwise it calls
 * FEInput_VerifyControllerValues__Fi and branches on record byte +5, testing some masks against
 * analog bytes with a threshold and others against a button halfword or func_800E4DA4. Each
 * register write is mirrored to PgxpCpu when Pgxp.CpuTracking is set.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    /// <summary>
    /// NoInlining keeps each guest function as its own .NET frame, so guest calls stay visible as
    /// separate calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FEInput_GetNoDebounceKey__Fii_Orig(CpuContext c, IMemory m)
    {
        // Guest loads and stores go through the PSMemory view of m; the cast throws if m is
        // another IMemory implementation.
        PSMemory b = (PSMemory)m;
        uint sp = c.SP;
        // Opens a 40-byte guest frame: S0 is saved at +16, S1 at +20, S2 at +24, S3 at +28, S4 at
        // +32 and RA at +36, and the epilogue reads them back from the same offsets.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(CpuReg.SP, CpuReg.SP, -40, c.SP, sp);
        }
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.S0, c.SP + 16u, c.S0);
        }
        // S0 keeps the mask across the calls below; every later test compares against it or ANDs
        // with it.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(CpuReg.S0, CpuReg.A0, c.S0);
        }
        b.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.S4, c.SP + 32u, c.S4);
        }
        // S4 keeps the controller index; it feeds the record offset (index*32) and the
        // func_800E4DA4 argument (index*4).
        c.S4 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(CpuReg.S4, CpuReg.A1, c.S4);
        }
        b.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.RA, c.SP + 36u, c.RA);
        }
        b.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.S3, c.SP + 28u, c.S3);
        }
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.S2, c.SP + 24u, c.S2);
        }
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(CpuReg.S1, c.SP + 20u, c.S1);
        }
        // RA is loaded with the guest address that follows the call, as jal would leave it; the
        // entry value is already saved at SP+36.
        c.RA = 0x80023940u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(CpuReg.RA, c.RA);
        }
        nfs4_nfs4.func_800E4E08(c, m);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(CpuReg.V0, c.V0);
        }
        uint q = c.V0;
        // S3 = 0x80140000 - 1116 = 0x8013FBA4, the base of the per-controller records.
        c.S3 = c.V0 - 1116u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(CpuReg.S3, CpuReg.V0, -1116, c.S3, q);
        }
        uint r = c.S4;
        // Records are 32 bytes apart: index 1 gives S2 = 32.
        c.S2 = c.S4 << 5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(CpuReg.S2, CpuReg.S4, 5, c.S2, r);
        }
        uint s = c.S2;
        uint t = c.S3;
        // For index 1, S1 = 0x8013FBA4 + 32 = 0x8013FBC4; S1 stays the record pointer for the rest
        // of the function.
        c.S1 = s + t;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(CpuReg.S1, CpuReg.S2, CpuReg.S3, c.S1, s, t);
        }
        // A nonzero byte at record+4 short-circuits the whole test to a result of 0.
        c.V0 = b.ReadU8(c.S1 + 4u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(CpuReg.V0);
        }
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
            }
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
            }
            // The controller index is the only argument passed to the verify call.
            c.A0 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(CpuReg.A0, CpuReg.S4, c.A0);
            }
            c.RA = 0x80023968u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(CpuReg.RA, c.RA);
            }
            // The record bytes +5 to +11 that decide the result are all read after this call
            // returns.
            FEInput_VerifyControllerValues__Fi(c, m);
            uint u = c.S3;
            // A1 = S3 + S2 + 6, the record address plus 6; A1+2 is used below as record+8.
            c.V0 = c.S3 + 6u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(CpuReg.V0, CpuReg.S3, 6, c.V0, u);
            }
            uint v = c.S2;
            uint w = c.V0;
            c.A1 = v + w;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(CpuReg.A1, CpuReg.S2, CpuReg.V0, c.A1, v, w);
            }
            // Record byte +5 selects the mode: 0x73 or 0x53 take the stick branch, 0x23 the second
            // analog branch, and any other value the plain button test at the end.
            c.V1 = b.ReadU8(c.S1 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(CpuReg.V1);
            }
            c.V0 = 0x73u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(CpuReg.V0, c.V0);
            }
            uint a1 = c.A1;
            // A0 = record+8, so A0+1, A0+2 and A0+3 in the stick branch are record+9, +10 and +11.
            c.A0 = c.A1 + 2u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(CpuReg.A0, CpuReg.A1, 2, c.A0, a1);
            }
            if (c.V1 != c.V0)
            {
                c.V0 = 0x53u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(CpuReg.V0, c.V0);
                }
                c.V0 = 0x23u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(CpuReg.V0, c.V0);
                }
            }
            bool stickMode = c.V1 == 0x73u || c.V1 == 0x53u;
            if (stickMode || c.V1 == 0x23u)
            {
                // readAxis means compare one record byte against limit. readTable means use the
                // complemented halfword at record+6. If neither is set, func_800E4DA4 is used.
                // pressedBelow flips the threshold test so a byte under limit counts as active.
                bool readAxis = false;
                bool readTable = false;
                bool pressedBelow = false;
                uint address = 0u;
                ushort limit = 0;
                uint lhs;
                uint rhs;
                // The stick branch is a binary search on the mask using signed compares.
                // 0x80000000 is negative as an int, so it falls below 0x400000 and 0x100000 and is
                // matched in the lowest leaf.
                if (stickMode)
                {
                    c.V0 = 0x400000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                    }
                    // Mask 0x400000 tests record+9 and is active when that byte is 0xC1 or more.
                    if (c.S0 == c.V0)
                    {
                        address = c.A0 + 1u;
                        limit = 0xC1;
                        readAxis = true;
                    }
                    else
                    {
                        lhs = c.V0;
                        rhs = c.S0;
                        // Signed test 0x400000 < mask; true sends masks such as 0x800000,
                        // 0x10000000, 0x20000000 and 0x40000000 to the upper half.
                        c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slt(CpuReg.V0, CpuReg.V0, CpuReg.S0, c.V0, lhs, rhs);
                        }
                        if (c.V0 != 0u)
                        {
                            c.V0 = 0x10000000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(CpuReg.V0, c.V0);
                            }
                            // Mask 0x10000000 tests record+11 and is active when that byte is
                            // under 0x40.
                            if (c.S0 == c.V0)
                            {
                                address = c.A0 + 3u;
                                limit = 0x40;
                                pressedBelow = true;
                                readAxis = true;
                            }
                            else
                            {
                                lhs = c.V0;
                                rhs = c.S0;
                                // Above 0x10000000, only 0x20000000 and 0x40000000 map to bytes;
                                // any other mask uses the button halfword.
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(CpuReg.V0, CpuReg.V0, CpuReg.S0, c.V0, lhs, rhs);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 0x20000000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    // Mask 0x20000000 tests record+10 and is active at 0xC1 or
                                    // more.
                                    if (c.S0 == c.V0)
                                    {
                                        address = c.A0 + 2u;
                                        limit = 0xC1;
                                        readAxis = true;
                                    }
                                    else
                                    {
                                        c.V0 = 0x40000000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                                        }
                                        // Mask 0x40000000 tests record+11 and is active at 0xC1 or
                                        // more, the same byte that 0x10000000 tests against 0x40.
                                        if (c.S0 == c.V0)
                                        {
                                            address = c.A0 + 3u;
                                            limit = 0xC1;
                                            readAxis = true;
                                        }
                                        else
                                        {
                                            // V0 is set to 0x80140000 here because the table path
                                            // rebuilds the record address from it by subtracting
                                            // 1116.
                                            c.V0 = 0x80140000u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(CpuReg.V0, c.V0);
                                            }
                                            readTable = true;
                                        }
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x20000000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    c.V0 = 0x800000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    // Between 0x400000 and 0x10000000, mask 0x800000 tests
                                    // record+8 and is active when that byte is under 0x40.
                                    if (c.S0 == c.V0)
                                    {
                                        address = c.A1 + 2u;
                                        limit = 0x40;
                                        pressedBelow = true;
                                        readAxis = true;
                                    }
                                    else
                                    {
                                        c.V0 = 0x80140000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                                        }
                                        readTable = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 0x10000000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(CpuReg.V0, c.V0);
                            }
                            c.V0 = 0x100000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(CpuReg.V0, c.V0);
                            }
                            // Below 0x400000, mask 0x100000 tests record+9 and is active when that
                            // byte is under 0x40, the same byte that 0x400000 tests against 0xC1.
                            if (c.S0 == c.V0)
                            {
                                address = c.A0 + 1u;
                                limit = 0x40;
                                pressedBelow = true;
                                readAxis = true;
                            }
                            else
                            {
                                lhs = c.V0;
                                rhs = c.S0;
                                // Signed test 0x100000 < mask separates 0x200000 from smaller and
                                // negative masks.
                                c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(CpuReg.V0, CpuReg.V0, CpuReg.S0, c.V0, lhs, rhs);
                                }
                                if (c.V0 != 0u)
                                {
                                    c.V0 = 0x200000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    // Mask 0x200000 tests record+8 and is active at 0xC1 or more.
                                    if (c.S0 == c.V0)
                                    {
                                        address = c.A1 + 2u;
                                        limit = 0xC1;
                                        readAxis = true;
                                    }
                                    else
                                    {
                                        c.V0 = 0x80140000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                                        }
                                        readTable = true;
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x200000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    c.V0 = 0x80000000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(CpuReg.V0, c.V0);
                                    }
                                    // Mask 0x80000000, negative as a signed int, tests record+10
                                    // and is active when that byte is under 0x40.
                                    if (c.S0 == c.V0)
                                    {
                                        address = c.A0 + 2u;
                                        limit = 0x40;
                                        pressedBelow = true;
                                        readAxis = true;
                                    }
                                    else
                                    {
                                        c.V0 = 0x80140000u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                                        }
                                        readTable = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    uint zero = 0u;
                    c.V0 = 0x8000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Ori(CpuReg.V0, CpuReg.Zero, 0x8000, c.V0, zero);
                    }
                    // Mode 0x23 uses record bytes +8 to +10 through S1 directly. The equality test
                    // is taken before V0 is overwritten by the signed compare.
                    bool twist = c.S0 == c.V0;
                    lhs = c.V0;
                    rhs = c.S0;
                    c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(CpuReg.V0, CpuReg.V0, CpuReg.S0, c.V0, lhs, rhs);
                    }
                    // Mask 0x8000 tests record+10 and is active when that byte is 0x41 or more.
                    if (twist)
                    {
                        address = c.S1 + 10u;
                        limit = 0x41;
                        readAxis = true;
                    }
                    else if (c.V0 != 0u)
                    {
                        c.V0 = 0x200000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                        }
                        // Above 0x8000, mask 0x200000 tests record+8 at 0xA1 or more, and mask
                        // 0x800000 tests the same byte as active under 0x62. Other masks in this
                        // range set neither flag and go to func_800E4DA4.
                        if (c.S0 != c.V0)
                        {
                            c.V0 = 0x800000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(CpuReg.V0, c.V0);
                            }
                            if (c.S0 == c.V0)
                            {
                                address = c.S1 + 8u;
                                limit = 0x62;
                                pressedBelow = true;
                                readAxis = true;
                            }
                        }
                        else
                        {
                            address = c.S1 + 8u;
                            limit = 0xA1;
                            readAxis = true;
                        }
                    }
                    else
                    {
                        c.V0 = 0x200000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(CpuReg.V0, c.V0);
                        }
                        c.V0 = 0x4000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(CpuReg.V0, c.V0);
                        }
                        // At or below 0x8000, only mask 0x4000 maps to a byte, record+9, active at
                        // 0x41 or more; other masks go to func_800E4DA4.
                        if (c.S0 == c.V0)
                        {
                            address = c.S1 + 9u;
                            limit = 0x41;
                            readAxis = true;
                        }
                    }
                }
                if (readAxis)
                {
                    // ReadU8 zero-extends, so the byte compares as 0 to 255 against limit.
                    c.V0 = b.ReadU8(address);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(CpuReg.V0);
                    }
                    uint value = c.V0;
                    // Unsigned set-less-than: for byte 0xD0 and limit 0xC1 this gives 0, and for
                    // byte 0x30 and limit 0x40 it gives 1.
                    c.V0 = c.V0 < limit ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(CpuReg.V0, CpuReg.V0, limit, c.V0, value);
                    }
                    // In pressedBelow mode the result equals the compare, so 0x30 against 0x40
                    // returns 1. The 1-then-0 pair of writes leaves V0 = 0.
                    if (pressedBelow)
                    {
                        if (c.V0 != 0u)
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(CpuReg.V0, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(CpuReg.V0, c.V0);
                            }
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the result is the inverse, so 0xD0 against 0xC1 returns 1 and
                        // 0x80 against 0xC1 returns 0.
                        if (c.V0 == 0u)
                        {
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                            }
                            c.V0 = 1u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(CpuReg.V0, c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                            }
                        }
                    }
                }
                else
                {
                    if (readTable)
                    {
                        uint tableBase = c.V0;
                        // The record address is rebuilt from 0x80140000 - 1116 and index*32, the
                        // same S1 value computed at entry.
                        c.V0 = c.V0 - 1116u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(CpuReg.V0, CpuReg.V0, -1116, c.V0, tableBase);
                        }
                        uint index = c.S4;
                        c.V1 = c.S4 << 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(CpuReg.V1, CpuReg.S4, 5, c.V1, index);
                        }
                        uint row = c.V1;
                        uint table = c.V0;
                        c.V1 = row + table;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(CpuReg.V1, CpuReg.V1, CpuReg.V0, c.V1, row, table);
                        }
                        // The halfword at record+6 is read as an unsigned 16-bit value into the
                        // 32-bit V0.
                        c.V0 = b.ReadU16(c.V1 + 6u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(CpuReg.V0, c.V1 + 6u, c.V0);
                        }
                        uint zero = 0u;
                        uint buttons = c.V0;
                        // NOR with zero is a bitwise NOT, so clear bits in the halfword become
                        // set. Bits 16 to 31 of the result are always set, because the halfword is
                        // zero-extended before the NOT.
                        c.V0 = ~(zero | buttons);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Bitwise(CpuReg.V0, CpuReg.Zero, CpuReg.V0, c.V0, zero, buttons);
                        }
                    }
                    else
                    {
                        // func_800E4DA4 gets index*4 in A0; only the low 16 bits of its V0 result
                        // are used.
                        uint pad = c.S4;
                        c.A0 = c.S4 << 2;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(CpuReg.A0, CpuReg.S4, 2, c.A0, pad);
                        }
                        c.RA = 0x80023B40u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(CpuReg.RA, c.RA);
                        }
                        nfs4_nfs4.func_800E4DA4(c, m);
                        uint raw = c.V0;
                        c.V0 = c.V0 & 0xFFFFu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(CpuReg.V0, CpuReg.V0, 0xFFFF, c.V0, raw);
                        }
                    }
                    // Both sources meet here: any overlap between the 16-bit value and the mask
                    // returns 1, and no overlap returns 0.
                    uint keys = c.V0;
                    uint key = c.S0;
                    c.V0 = keys & key;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(CpuReg.V0, CpuReg.V0, CpuReg.S0, c.V0, keys, key);
                    }
                    if (c.V0 != 0u)
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(CpuReg.V0, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(CpuReg.V0, c.V0);
                        }
                        c.V0 = 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                        }
                    }
                }
            }
            else
            {
                // Modes other than 0x73, 0x53 and 0x23 ignore the analog bytes. They AND the low
                // 16 bits of func_800E4DA4(index*4) with the mask, so a mask with only bits above
                // bit 15 always returns 0 here.
                uint pad = c.S4;
                c.A0 = c.S4 << 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(CpuReg.A0, CpuReg.S4, 2, c.A0, pad);
                }
                c.RA = 0x80023B60u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(CpuReg.RA, c.RA);
                }
                nfs4_nfs4.func_800E4DA4(c, m);
                uint raw = c.V0;
                c.V1 = c.V0 & 0xFFFFu;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(CpuReg.V1, CpuReg.V0, 0xFFFF, c.V1, raw);
                }
                uint keys = c.V1;
                uint key = c.S0;
                c.V1 = keys & key;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Bitwise(CpuReg.V1, CpuReg.V1, CpuReg.S0, c.V1, keys, key);
                }
                // The result is built in V0 while the test uses V1: zero overlap returns 0, and
                // any overlap returns 1.
                if (c.V1 == 0u)
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(CpuReg.V0, CpuReg.Zero, c.V0);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(CpuReg.V0, c.V0);
                    }
                }
            }
        }
        // Restores RA and S0 to S4 from the same frame offsets used at entry, so callers see their
        // saved registers unchanged and V0 keeps the result.
        c.RA = b.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.RA, c.SP + 36u, c.RA);
        }
        c.S4 = b.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.S4, c.SP + 32u, c.S4);
        }
        c.S3 = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.S3, c.SP + 28u, c.S3);
        }
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.S2, c.SP + 24u, c.S2);
        }
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.S1, c.SP + 20u, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(CpuReg.S0, c.SP + 16u, c.S0);
        }
        uint bp = c.SP;
        // Releasing the 40 bytes returns SP to its entry value; this must stay paired with the
        // subtraction at entry.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(CpuReg.SP, CpuReg.SP, 40, c.SP, bp);
        }
    }
}
/// <summary>
/// Register numbers follow the MIPS numbering (zero 0, v0 2, a0 4, s0 16, sp 29, ra 31) and tag
/// each PgxpCpu call with the register it affects.
/// </summary>
file static class CpuReg { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, SP = 29, RA = 31; }
