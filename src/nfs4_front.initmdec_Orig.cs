/*
 * Emulates one MIPS routine against CpuContext registers and PSMemory. It saves callee-saved
 * registers in a 56-byte stack frame and gets a 44-byte block through reservememadr. It fills that
 * block with values derived from the four arguments, reserves a second buffer whose size is
 * computed from those arguments, and returns the block pointer in V0. The word at 0x80050000 +
 * 12216 is incremented on every call; when it is zero on entry, DecDCTReset and DecDCToutCallback
 * run first. When Pgxp.CpuTracking is on, each register or memory change is mirrored to PgxpCpu.
 * restoremdec dispatches to hook slot 914 or falls back to restoremdec_Orig.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void initmdec_Orig(CpuContext c, IMemory m)
    {
        // The PSMemory view is used for the direct reads and writes here, while callees receive
        // the original IMemory.
        var mem = (PSMemory) m;

        // Opens a 56-byte frame; offsets 16 to 48 hold the saved S0–S7 and RA, which the epilogue
        // reloads before SP is restored.
        c.SP = c.SP - 56;

        // Each PgxpCpu call repeats the preceding operation using MIPS register numbers (29 is SP,
        // 21 is S5 and so on) and runs only when Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -56, c.SP, (uint)(c.SP + 56));

        mem.WriteU32(c.SP + 36, c.S5);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 36, c.S5);

        // Arguments are moved into saved registers so they survive the calls: A0 goes to S5, A1 to
        // S3, A2 to S4 and A3 to S7.
        c.S5 = c.A0;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(21, 4, c.S5);

        mem.WriteU32(c.SP + 28, c.S3);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28, c.S3);

        c.S3 = c.A1;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(19, 5, c.S3);

        mem.WriteU32(c.SP + 32, c.S4);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 32, c.S4);

        c.S4 = c.A2;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(20, 6, c.S4);

        mem.WriteU32(c.SP + 44, c.S7);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 44, c.S7);

        c.S7 = c.A3;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(23, 7, c.S7);

        // First reservememadr call: A0 is the address 0x80010000 + 10328, A1 is a size of 44 and
        // A2 is the fourth argument.
        c.A0 = 2147549184;

        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);

        {
            uint __prev = c.A0;

            c.A0 = c.A0 + 10328;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 10328, c.A0, __prev);
        }

        c.A1 = 44;

        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        c.A2 = c.S7;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 23, c.A2);

        // RA and the remaining saved registers are stored here, still before the first call
        // overwrites RA.
        mem.WriteU32(c.SP + 48, c.RA);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 48, c.RA);

        mem.WriteU32(c.SP + 40, c.S6);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 40, c.S6);

        mem.WriteU32(c.SP + 24, c.S2);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24, c.S2);

        mem.WriteU32(c.SP + 20, c.S1);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);

        mem.WriteU32(c.SP + 16, c.S0);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);

        // RA is set to the guest return address of the call site, so callees see the same link
        // value as on hardware.
        c.RA = 2147814900;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        nfs4_nfs4.reservememadr(c, m);
        // S2 holds the 44-byte block for the rest of the routine and is copied to V0 as the return
        // value.
        c.S2 = c.V0;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 2, c.S2);

        c.A0 = c.S2;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);

        c.A1 = 44;

        if (Pgxp.CpuTracking)
            PgxpCpu.Const(5, c.A1);

        c.RA = 2147814916;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // Called with the block pointer and 44 in A1; the same pointer-and-size pairing is used
        // later for the second buffer.
        nfs4_nfs4.func_800F24D4(c, m);
        // A fixed constant word is built in V0 and written at offset 0 of the block.
        c.V0 = 1128595456;

        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        {
            uint __prev = c.V0;

            c.V0 = c.V0 | 17485;

            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, 17485, c.V0, __prev);
        }

        // S6 is the base 0x80050000; the word at S6 + 12216 is read here and incremented at the
        // end, so it counts calls to this routine.
        c.S6 = 2147811328;

        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(22, c.S6);

        mem.WriteU32(c.S2, c.V0);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2, c.V0);
        c.V0 = mem.ReadU32(c.S6 + 12216);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S6 + 12216, c.V0);

        // Both branches compute V1 = first argument + 15; the zero branch recomputes it after the
        // two calls, because those calls may change V1.
        if (c.V0 != 0)
        {
            c.V1 = c.S5 + 15;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 21, 15, c.V1, (uint)(c.S5));
        }

        // When the count is zero, DecDCTReset(0) runs and DecDCToutCallback receives 0x80050000 +
        // 4360 before any block field is derived.
        if (c.V0 == 0)
        {
            c.V1 = c.S5 + 15;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 21, 15, c.V1, (uint)(c.S5));
            c.A0 = 0;

            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 0, c.A0);

            c.RA = 2147814956;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            nfs4_nfs4.DecDCTReset(c, m);
            c.A0 = 2147811328;

            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            {
                uint __prev = c.A0;

                c.A0 = c.A0 + 4360;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 4360, c.A0, __prev);
            }

            c.RA = 2147814968;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);

            nfs4_nfs4.DecDCToutCallback(c, m);
            c.V1 = c.S5 + 15;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 21, 15, c.V1, (uint)(c.S5));
        }

        // 0xFFFFFFF0 clears the low four bits, so the earlier + 15 rounds up to a multiple of 16;
        // for example 300 becomes 304.
        c.A0 = 4294967280;

        if (Pgxp.CpuTracking)
            PgxpCpu.Const(4, c.A0);

        {
            uint __l = c.V1;
            uint __r = c.A0;
            c.V1 = __l & __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 4, c.V1, __l, __r);
        }

        {
            uint __l = c.S3;
            c.V0 = c.S3 + 15;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 19, 15, c.V0, __l);
        }

        {
            uint __l = c.V0;
            uint __r = c.A0;
            c.V0 = __l & __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 4, c.V0, __l, __r);
        }

        {
            // Signed product of the two rounded arguments; only LO is used below, so a product
            // beyond 32 bits wraps.
            long __result = (long)(int)c.V1 * (long)(int)c.V0;

            c.LO = (uint)__result;
            c.HI = (uint)(__result >> 32);

            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
        }

        // Offsets 4, 8 and 12 receive the first, second and third arguments, all unrounded.
        mem.WriteU32(c.S2 + 4, c.S5);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.S2 + 4, c.S5);

        mem.WriteU32(c.S2 + 8, c.S3);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.S2 + 8, c.S3);

        c.V0 = c.LO;

        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(2, c.V0, c.LO);

        // Both branches store the third argument. The negative branch also adds 255, so the
        // arithmetic shift by 8 below divides by 256 rounding toward zero rather than downward.
        if ((int)c.V0 >= 0)
        {
            mem.WriteU32(c.S2 + 12, c.S4);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S2 + 12, c.S4);
        }

        if ((int)c.V0 < 0)
        {
            mem.WriteU32(c.S2 + 12, c.S4);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(20, c.S2 + 12, c.S4);
            {
                uint __prev = c.V0;

                c.V0 = c.V0 + 255;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 255, c.V0, __prev);
            }
        }

        c.A0 = 2147549184;

        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);

        {
            uint __prev = c.A0;

            c.A0 = c.A0 + 10340;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, 10340, c.A0, __prev);
        }

        {
            // The shift, add and shift compute (product / 256) * 3 * 256. With 320 and 240 the
            // product is 76800; divided it gives 300, times 3 it is 900, and shifted it is 230400.
            uint __sh = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 8, c.V0, __sh);
        }

        {
            uint __l = c.V0;
            c.S0 = c.V0 << 1;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(16, 2, 1, c.S0, __l);
        }

        {
            uint __l = c.S0;
            uint __r = c.V0;
            c.S0 = __l + __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 16, 2, c.S0, __l, __r);
        }

        {
            uint __l = c.S0;
            c.S0 = c.S0 << 8;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(16, 16, 8, c.S0, __l);
        }

        {
            // S1 = third argument * 15 * 32, that is third argument * 480; for 2 that is 960. It
            // is added into S0 for the total size and reused later as an offset into the buffer.
            uint __l = c.S4;
            c.S1 = c.S4 << 4;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(17, 20, 4, c.S1, __l);
        }

        {
            uint __l = c.S1;
            uint __r = c.S4;
            c.S1 = __l - __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(17, 17, 20, c.S1, __l, __r);
        }

        {
            uint __l = c.S1;
            c.S1 = c.S1 << 5;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(17, 17, 5, c.S1, __l);
        }

        {
            uint __l = c.S1;
            uint __r = c.S0;
            c.S0 = __l + __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Add(16, 17, 16, c.S0, __l, __r);
        }

        c.A1 = c.S0;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);

        c.A2 = c.S7;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(6, 23, c.A2);

        c.RA = 2147815068;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // Second reservememadr: A0 is 0x80010000 + 10340, A1 is the total size in S0 and A2 is the
        // fourth argument again. The returned pointer is stored at offset 36 and passed with the
        // same size to func_800F24D4.
        nfs4_nfs4.reservememadr(c, m);
        c.A0 = c.V0;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 2, c.A0);
        c.A1 = c.S0;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 16, c.A1);
        mem.WriteU32(c.S2 + 36, c.A0);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(4, c.S2 + 36, c.A0);

        c.RA = 2147815084;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        nfs4_nfs4.func_800F24D4(c, m);
        {
            // LO = first argument * third argument; it is read only after the stores below.
            uint __l = c.S5;
            uint __r = c.S4;
            long __result = (long)(int)__l * (long)(int)__r;

            c.LO = (uint)__result;
            c.HI = (uint)(__result >> 32);

            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(21, 20, c.HI, c.LO, __l, __r, true);
        }

        c.V0 = mem.ReadU32(c.S2 + 36);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.S2 + 36, c.V0);

        mem.WriteU16(c.S2 + 28, (ushort)c.S4);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(20, c.S2 + 28, c.S4);

        {
            // Offset 40 gets the buffer pointer plus third argument * 480, the part of the buffer
            // that follows that first region.
            uint __l = c.V0;
            uint __r = c.S1;
            c.V0 = __l + __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 17, c.V0, __l, __r);
        }

        c.A0 = c.LO;

        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(4, c.A0, c.LO);

        // A negative product gets 15 added, so the shift by 4 below divides by 16 toward zero; the
        // halfword at offset 20 holds that quotient.
        if ((int)c.A0 >= 0)
        {
            mem.WriteU32(c.S2 + 40, c.V0);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 40, c.V0);
        }

        if ((int)c.A0 < 0)
        {
            mem.WriteU32(c.S2 + 40, c.V0);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S2 + 40, c.V0);
            {
                uint __prev = c.A0;

                c.A0 = c.A0 + 15;

                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 15, c.A0, __prev);
            }
        }

        // Reloads the third argument's low 16 bits from offset 28 as a signed value. The second
        // argument is sign-extended from 16 bits by shifting left then right by 16, so the next
        // product uses 16-bit signed operands.
        c.V0 = (uint)(short) mem.ReadU16(c.S2 + 28);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S2 + 28, c.V0);

        {
            uint __l = c.S3;
            c.V1 = c.S3 << 16;

            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 19, 16, c.V1, __l);
        }

        // Offset 22 gets the second argument's low 16 bits; offset 30 later gets the same bits
        // after sign extension.
        mem.WriteU16(c.S2 + 22, (ushort)c.S3);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.S2 + 22, c.S3);

        {
            uint __sh = c.V1;
            c.S3 = (uint)((int)c.V1 >> 16);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(19, 3, 16, c.S3, __sh);
        }

        {
            uint __l = c.V0;
            uint __r = c.S3;
            long __result = (long)(int)__l * (long)(int)__r;

            c.LO = (uint)__result;
            c.HI = (uint)(__result >> 32);

            if (Pgxp.CpuTracking)
                PgxpCpu.Mult(2, 19, c.HI, c.LO, __l, __r, true);
        }

        {
            uint __sh = c.A0;
            c.V1 = (uint)((int)c.A0 >> 4);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(3, 4, 4, c.V1, __sh);
        }

        mem.WriteU16(c.S2 + 20, (ushort)c.V1);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.S2 + 20, c.V1);

        mem.WriteU16(c.S2 + 30, (ushort)c.S3);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.S2 + 30, c.S3);

        c.V0 = c.LO;

        if (Pgxp.CpuTracking)
            PgxpCpu.Mflo(2, c.V0, c.LO);

        {
            // Adding the sign bit before the arithmetic shift by 1 halves toward zero, so -7
            // becomes -3 rather than -4. The half is stored at offset 32.
            uint __sh = c.V0;
            c.V1 = c.V0 >> 31;

            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(3, 2, 31, c.V1, __sh);
        }

        {
            uint __l = c.V0;
            uint __r = c.V1;
            c.V0 = __l + __r;

            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, __l, __r);
        }

        {
            uint __sh = c.V0;
            c.V0 = (uint)((int)c.V0 >> 1);

            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 1, c.V0, __sh);
        }

        mem.WriteU32(c.S2 + 32, c.V0);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S2 + 32, c.V0);

        // V0 carries the block pointer back to the caller.
        c.V0 = c.S2;

        if (Pgxp.CpuTracking)
            PgxpCpu.Move(2, 18, c.V0);

        // The counter is reread after the calls, then incremented and stored between the register
        // restores.
        c.V1 = mem.ReadU32(c.S6 + 12216);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S6 + 12216, c.V1);

        c.RA = mem.ReadU32(c.SP + 48);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 48, c.RA);

        c.S7 = mem.ReadU32(c.SP + 44);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 44, c.S7);

        c.S5 = mem.ReadU32(c.SP + 36);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 36, c.S5);

        c.S4 = mem.ReadU32(c.SP + 32);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32, c.S4);

        c.S3 = mem.ReadU32(c.SP + 28);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28, c.S3);

        c.S2 = mem.ReadU32(c.SP + 24);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);

        c.S1 = mem.ReadU32(c.SP + 20);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);

        c.S0 = mem.ReadU32(c.SP + 16);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);

        {
            uint __l = c.V1;
            c.V1 = c.V1 + 1;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, 1, c.V1, __l);
        }

        mem.WriteU32(c.S6 + 12216, c.V1);

        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.S6 + 12216, c.V1);

        c.S6 = mem.ReadU32(c.SP + 40);

        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 40, c.S6);

        {
            // Releases the 56-byte frame, matching the opening subtraction.
            uint __old = c.SP;
            c.SP = c.SP + 56;

            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 56, c.SP, __old);
        }

        return;
    }

    /// <summary>Trampoline - dispatches via __HookSlots.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(914)] // index into __HookSlots
    public static void restoremdec(CpuContext c, IMemory m)
    {
        // Reads slot 914 of __HookSlots; a non-null entry replaces the routine entirely, otherwise
        // restoremdec_Orig runs.
        var __slot = __HookSlots[914];
        if (__slot != null)
        {
            __slot(c, m);
            return;
        }
        restoremdec_Orig(c, m);
    }
}
