/*
 * Appends an entry to a 64-slot table of 32-byte records. It reads a write index from GP+2912 and
 * a reference index from GP+2928, and goes on only when the index is at most 32 slots ahead of the
 * reference, counted modulo 64. It then skips the write when the next index would equal the word
 * at GP+2916 or at GP+2932. Otherwise it calls func_8009A0D0 on the slot, fills the slot with both
 * arguments and two fixed bytes, and stores the advanced index back to GP+2912. Each register and
 * memory step is mirrored into PgxpCpu while Pgxp.CpuTracking is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009A854_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the caller passes an IMemory that is not a
        // PSMemory.
        PSMemory r = (PSMemory)m;
        uint s = c.SP;
        // Reserves a 40-byte frame; offsets 16, 20, 24, 28 and 32 hold S0, S1, S2, S3 and RA, and
        // the epilogue reads all five back from there.
        c.SP -= 40;
        if (Pgxp.CpuTracking)
        {
            // PgxpCpu calls take MIPS register numbers: 29 is SP, 31 RA, 16 to 19 S0 to S3, 2 V0,
            // 3 V1, 4 A0, 5 A1.
            PgxpCpu.Addi(29, 29, -40, c.SP, s);
        }

        r.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        }

        // The first argument moves to S2 because A0 is about to be overwritten with the write
        // index.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 4, c.S2);
        }

        c.V0 = r.ReadU32(c.GP + 2928);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.GP + 2928, c.V0);
        }

        c.A0 = r.ReadU32(c.GP + 2912);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.GP + 2912, c.A0);
        }

        r.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        }

        // The second argument is likewise kept in S3 for the store at the start of the slot.
        c.S3 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 5, c.S3);
        }

        r.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32, c.RA);
        }

        r.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }

        uint v0BeforeAddi = c.V0;
        c.V0 -= 64;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -64, c.V0, v0BeforeAddi);
        }

        // Computes (index - reference + 64) & 63, the forward distance modulo 64; for example,
        // index 10 and reference 5 give 69 & 63 = 5, while index 5 and reference 10 give 59.
        uint subLeft = c.A0;
        uint subRight = c.V0;
        c.V0 = subLeft - subRight;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 4, 2, c.V0, subLeft, subRight);
        }

        uint v0BeforeAndi = c.V0;
        c.V0 &= 63;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 63, c.V0, v0BeforeAndi);
        }

        uint v0BeforeSlti = c.V0;
        // After the mask the value is in 0..63, so the signed compare only lets distances 0
        // through 32 pass.
        c.V0 = (uint)((int)c.V0 < 33 ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 2, 33, c.V0, v0BeforeSlti);
        }

        // S0 is saved on both paths because the epilogue restores it from SP+16 whatever branch
        // ran.
        if (c.V0 == 0)
        {
            r.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
        }
        else
        {
            r.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }

            uint a0BeforeSll = c.A0;
            // The slot address is index * 32 plus the base formed from the next two constants;
            // index 5 gives base + 160.
            c.V0 = c.A0 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 5, c.V0, a0BeforeSll);
            }

            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }

            uint v1BeforeAddi = c.V1;
            c.V1 += 12776;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(3, 3, 12776, c.V1, v1BeforeAddi);
            }

            uint addLeft = c.V0;
            uint addRight = c.V1;
            c.S0 = addLeft + addRight;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 2, 3, c.S0, addLeft, addRight);
            }

            uint a0BeforeSlti = c.A0;
            // The next index wraps: 62 becomes 63, but 63 (or anything not below 63) becomes 0.
            c.V0 = (uint)((int)c.A0 < 63 ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, 63, c.V0, a0BeforeSlti);
            }

            if (c.V0 == 0)
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0, c.S1);
                }
            }
            else
            {
                c.S1 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(17, 0, c.S1);
                }

                uint a0BeforeAddi = c.A0;
                c.S1 = c.A0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(17, 4, 1, c.S1, a0BeforeAddi);
                }
            }

            c.V0 = r.ReadU32(c.GP + 2916);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 2916, c.V0);
            }

            // If the next index matches either word, the entry is dropped and GP+2912 is left
            // unchanged.
            if (c.S1 != c.V0)
            {
                c.V0 = r.ReadU32(c.GP + 2932);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.GP + 2932, c.V0);
                }

                if (c.S1 != c.V0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 16, c.A0);
                    }

                    // RA is set to the return address a MIPS jal would leave, before calling
                    // func_8009A0D0 with A0 holding the slot address.
                    c.RA = 2148116696u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }

                    func_8009A0D0(c, m);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    // The slot layout written here is: the second argument at offset 0, the first
                    // argument at 24, byte 3 at 0x1E and byte 127 at 0x1F.
                    r.WriteU8(c.S0 + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x1E, c.V0);
                    }

                    c.V0 = 127;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }

                    r.WriteU32(c.S0 + 24, c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(18, c.S0 + 24, c.S2);
                    }

                    r.WriteU8(c.S0 + 0x1F, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 0x1F, c.V0);
                    }

                    r.WriteU32(c.S0, c.S3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(19, c.S0, c.S3);
                    }

                    // The advanced index is stored only after the slot is filled, so the next call
                    // writes the following slot.
                    r.WriteU32(c.GP + 2912, c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(17, c.GP + 2912, c.S1);
                    }
                }
            }
        }

        // Restores the saved registers and releases the 40-byte frame, the reverse of the
        // prologue, on both paths.
        c.RA = r.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32, c.RA);
        }

        c.S3 = r.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        }

        c.S2 = r.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        }

        c.S1 = r.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }

        c.S0 = r.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }

        uint spBeforeRestore = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, spBeforeRestore);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(900)]
    public static void CopSpeak_StartUp__Fv(CpuContext c, IMemory m)
    {
        // When slot 900 holds a hook, it runs in place of CopSpeak_StartUp__Fv_Orig, which is then
        // never called.
        Action<CpuContext, IMemory>? __hook = __HookSlots[900];
        if (__hook != null)
        {
            __hook(c, m);
            return;
        }

        CopSpeak_StartUp__Fv_Orig(c, m);
    }
}
