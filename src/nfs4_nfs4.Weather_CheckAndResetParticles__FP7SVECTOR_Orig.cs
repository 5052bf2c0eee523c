/*
 * Checks three signed 16-bit components at A0 (offsets 0, 2 and 4) against limits held in a fixed
 * global block. When a component has left its range, it is moved back near the opposite edge and
 * the other two components are rerolled from the random routine. The components are checked in the
 * order offset 0, then 4, then 2, and each check sees what the earlier ones wrote. Local helpers
 * wrap the repeated load, store, add and random-remainder steps and share the CpuContext registers
 * with the main body. V0 returns a code from 1 to 6 for the last reset made, or 0 when nothing was
 * reset, and every step is mirrored to PgxpCpu while CPU tracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void Weather_CheckAndResetParticles__FP7SVECTOR_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        uint prev;
        uint lhs;
        uint rhs;

        // Loads a 16-bit field of the limits block at S1 into V0, zero-extended; the upper bits do
        // not matter because results are only written back as 16-bit halves.
        void LoadV0(uint offset)
        {
            c.V0 = b.ReadU16(c.S1 + offset);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + offset, c.V0);}
        }

        // Writes the low 16 bits of V0 into the component at S2 plus offset.
        void StoreV0(uint offset)
        {
            b.WriteU16(c.S2 + offset, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S2 + offset, c.V0);}
        }

        void AddV1ToV0()
        {
            uint first = c.V0;
            uint second = c.V1;
            c.V0 = first + second;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, first, second);}
        }

        // Calls random with RA set to the given return address, then leaves in V1 the remainder of
        // its V0 result divided by the sign-extended field at rangeOffset, so V1 falls in 0 to
        // range-1 for a positive range. The division is unsigned; with a zero range HI and LO keep
        // their old values, Bios.Break is called, and that old HI still ends up in V1.
        void RandomRemainder(uint returnAddress, uint rangeOffset)
        {
            c.RA = returnAddress;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);}
            random(c, m);
            c.V1 = (uint)(short)b.ReadU16(c.S1 + rangeOffset);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + rangeOffset, c.V1);}
            uint dividend = c.V0;
            uint divisor = c.V1;
            // The guard keeps C# from throwing DivideByZeroException; the zero case is handled by
            // the Bios.Break call below.
            if (divisor != 0u)
            {
                c.LO = dividend / divisor;
                c.HI = dividend % divisor;
            }
            if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 3, c.HI, c.LO, dividend, divisor, false);}
            if (c.V1 == 0u)
            {
                Bios.Break(c, m);
            }
            c.V1 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI);}
        }

        // Writes 2*V1 - V0 into the component at offset 0. With V0 holding the range R from offset
        // 32 and V1 = rand % R, R = 100 with a remainder of 30 gives 60 - 100 = -40, so the result
        // lies between -R and R-2 in steps of two.
        void StoreDoubledV1MinusV0()
        {
            uint shifted = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, shifted);}
            uint first = c.V1;
            uint second = c.V0;
            c.V1 = first - second;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, first, second);}
            b.WriteU16(c.S2, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S2, c.V1);}
        }

        // Opens a 32-byte frame and saves S2, S1, S0 and RA, which are restored at the end; S2
        // keeps the component pointer and S1 the limits block base throughout.
        prev = c.SP;
        c.SP = (c.SP - 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);}
        b.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2);}
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2);}
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        b.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1);}
        prev = c.V0;
        c.S1 = c.V0 + 18168u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)18168, c.S1, prev);}
        b.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0);}
        b.WriteU32(c.SP + 28u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28u, c.RA);}
        // First check: component 0 against a symmetric bound of plus or minus B, where B is the
        // signed field at offset 32; V1 keeps B for the reset values.
        c.A1 = (uint)(short)b.ReadU16(c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S2, c.A1);}
        c.A0 = (uint)(short)b.ReadU16(c.S1 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S1 + 32u, c.A0);}
        c.V1 = b.ReadU16(c.S1 + 32u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 32u, c.V1);}
        lhs = c.A0;
        rhs = c.A1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);}

        bool writeZ = true;
        // Component above B restarts at 64 - B (B = 1000 gives -936). Component 2 becomes field26
        // + rand % field30, and component 4 gets field20 + rand % field24 through the shared write
        // below; S0 = 1 records the reset.
        if (c.V0 != 0u)
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0);}
            lhs = 0u;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 3, c.V0, lhs, rhs);}
            prev = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, prev);}
            StoreV0(0u);
            RandomRemainder(2148415016u, 30u);
            LoadV0(26u);
            AddV1ToV0();
            StoreV0(2u);
            RandomRemainder(2148415064u, 24u);
            LoadV0(20u);
            c.S0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
        }
        else
        {
            // S0 is cleared in both branches, so it stays 0 when component 0 lies within -B to B
            // inclusive.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0);}
            lhs = 0u;
            rhs = c.A0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 4, c.V0, lhs, rhs);}
            lhs = c.A1;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);}
            // In range: V0 is still computed, but writeZ is false, so nothing is stored.
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 - 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-64), c.V0, prev);}
                writeZ = false;
            }
            else
            {
                // Below -B the component restarts at B - 64 and the other two are rerolled the
                // same way; code 2.
                prev = c.V1;
                c.V0 = c.V1 - 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-64), c.V0, prev);}
                StoreV0(0u);
                RandomRemainder(2148415128u, 30u);
                LoadV0(26u);
                AddV1ToV0();
                StoreV0(2u);
                RandomRemainder(2148415176u, 24u);
                LoadV0(20u);
                c.S0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
            }
        }
        // Both reset paths leave field20 in V0 and the remainder in V1, so one add and store
        // finishes component 4.
        if (writeZ)
        {
            AddV1ToV0();
            StoreV0(4u);
        }

        // Second check: component 4 against a signed low limit at offset 20 and a signed high
        // limit at offset 22.
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        prev = c.V0;
        c.S1 = c.V0 + 18168u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)18168, c.S1, prev);}
        c.V1 = (uint)(short)b.ReadU16(c.S2 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4u, c.V1);}
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 22u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 22u, c.V0);}
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);}

        bool writeY = true;
        if (c.V0 != 0u)
        {
            // Above the high limit, component 4 restarts at low + 64, component 0 is spread over
            // field32 by StoreDoubledV1MinusV0, and component 2 is rerolled using field30; code 3.
            LoadV0(20u);
            prev = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, prev);}
            StoreV0(4u);
            RandomRemainder(2148415272u, 32u);
            LoadV0(32u);
            StoreDoubledV1MinusV0();
            RandomRemainder(2148415320u, 30u);
            LoadV0(26u);
            c.S0 = 3u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
        }
        else
        {
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 20u, c.V0);}
            lhs = c.V1;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, lhs, rhs);}
            if (c.V0 == 0u)
            {
                // Every path out of this check leaves the block's upper address half in V0,
                // because S1 is rebuilt from V0 right after.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
                writeY = false;
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
                // Below the low limit, component 4 is redrawn in a band that starts at the low
                // limit and is half the high limit wide; code 4.
                c.S0 = 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
                c.RA = 2148415388u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA);}
                random(c, m);
                // The shift pair sign-extends the high limit, and adding its sign bit before the
                // arithmetic shift halves it toward zero: 7 gives 3 and -7 gives -3, where a plain
                // shift would give -4.
                c.V1 = b.ReadU16(c.S1 + 22u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 22u, c.V1);}
                prev = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, prev);}
                prev = c.V1;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 16, c.A0, prev);}
                prev = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 31, c.V1, prev);}
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);}
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 1, c.A0, prev);}
                lhs = c.V0;
                rhs = c.A0;
                if (rhs != 0u)
                {
                    c.LO = lhs / rhs;
                    c.HI = lhs % rhs;
                }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(2, 4, c.HI, c.LO, lhs, rhs, false);}
                if (c.A0 == 0u)
                {
                    Bios.Break(c, m);
                }
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI);}
                LoadV0(20u);
                AddV1ToV0();
                StoreV0(4u);
                RandomRemainder(2148415456u, 32u);
                LoadV0(32u);
                StoreDoubledV1MinusV0();
                RandomRemainder(2148415504u, 30u);
                LoadV0(26u);
            }
        }
        // Shared tail for codes 3 and 4 sets component 2 to field26 + remainder, then sets V0 for
        // the S1 rebuild.
        if (writeY)
        {
            AddV1ToV0();
            StoreV0(2u);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        }

        prev = c.V0;
        c.S1 = c.V0 + 18168u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 2, (short)18168, c.S1, prev);}
        // Third check: component 2 against signed limits at offsets 26 (low) and 28 (high); V1
        // keeps the high limit for the below-range case.
        c.A0 = (uint)(short)b.ReadU16(c.S2 + 2u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S2 + 2u, c.A0);}
        c.V0 = (uint)(short)b.ReadU16(c.S1 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 28u, c.V0);}
        c.V1 = b.ReadU16(c.S1 + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S1 + 28u, c.V1);}
        lhs = c.V0;
        rhs = c.A0;
        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);}

        writeZ = true;
        if (c.V0 != 0u)
        {
            // Above the high limit, component 2 restarts at low + 64, component 0 is rerolled over
            // field32, and component 4 is rerolled from field20 and field24; code 5.
            LoadV0(26u);
            prev = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)64, c.V0, prev);}
            StoreV0(2u);
            RandomRemainder(2148415600u, 32u);
            LoadV0(32u);
            StoreDoubledV1MinusV0();
            RandomRemainder(2148415648u, 24u);
            LoadV0(20u);
            c.S0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
        }
        else
        {
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 26u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 26u, c.V0);}
            lhs = c.A0;
            rhs = c.V0;
            c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);}
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.V0 = c.V1 - 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-64), c.V0, prev);}
                writeZ = false;
            }
            else
            {
                // Below the low limit, component 2 restarts at high - 64 with the same rerolls;
                // code 6.
                prev = c.V1;
                c.V0 = c.V1 - 64u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)(-64), c.V0, prev);}
                StoreV0(2u);
                RandomRemainder(2148415716u, 32u);
                LoadV0(32u);
                StoreDoubledV1MinusV0();
                RandomRemainder(2148415764u, 24u);
                LoadV0(20u);
                c.S0 = 6u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0);}
            }
        }
        // Adds field20 and the remainder into component 4 for codes 5 and 6.
        if (writeZ)
        {
            AddV1ToV0();
            StoreV0(4u);
        }

        // Later checks overwrite S0, so the code of the last reset wins; codes 1 and then 5 return
        // 5.
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0);}
        c.RA = b.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28u, c.RA);}
        c.S2 = b.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2);}
        c.S1 = b.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1);}
        c.S0 = b.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0);}
        prev = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);}
    }
}
