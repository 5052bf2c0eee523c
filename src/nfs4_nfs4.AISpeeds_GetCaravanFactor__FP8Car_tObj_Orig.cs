/*
 * Returns in V0 one of several fixed constants for the object passed in A0, chosen from how
 * another object relates to it. That other object comes back from func_8006EA58 into S1, and the
 * choice rests on the pointer fields at +1892, two AIWorld_GameOdometer readings and the value at
 * +1900. Along the way it counts down the word at +1904 and redraws +1904 and +1900 from a 16-byte
 * row, chosen by the index at +1908, once that count goes negative. Each draw advances global
 * words near a fixed base by a multiply. It may also set or clear the +1892 links of both objects,
 * using AISpeeds_GetPrevAICar to find a new one. S0–S4 and RA are saved in a 40-byte stack frame
 * and restored at the end; each register step is repeated to PgxpCpu when CpuTracking is set.
 */
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public unsafe static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_GetCaravanFactor__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory, so
            // this method only runs against that memory type.
            PSMemory b = (PSMemory)m;
            // s keeps the old stack pointer only so the tracker can be told the source value of
            // the 40-byte adjustment.
            uint s = c.SP;
            c.SP -= 40u;
            if (CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, s);
            b.WriteU32(c.SP + 24u, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A0;
            if (CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            b.WriteU32(c.SP + 36u, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 32u, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            b.WriteU32(c.SP + 28u, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            b.WriteU32(c.SP + 20u, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            b.WriteU32(c.SP + 16u, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S4 = b.ReadU32(c.S2 + 1908u);
            if (CpuTracking) PgxpCpu.Lw(20, c.S2 + 1908u, c.S4);
            // RA gets the return address as a call would set it. A0 still holds the entry
            // argument, so func_8006EA58 sees the same object pointer.
            c.RA = 0x8006EAFCu;
            if (CpuTracking) PgxpCpu.Const(31, 0x8006EAFCu);
            func_8006EA58(c, m);
            c.V1 = b.ReadU32(c.S2 + 1892u);
            if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1892u, c.V1);
            // With no link, control goes on to the tests on S1. With a link, the result is always
            // 0xE666 and the link may be dropped.
            if (c.V1 == 0u) 
            {
                c.S1 = c.V0;
                if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            }
            else 
            {
                // S1 takes the func_8006EA58 result here on both branches, so later code that
                // tests S1 sees it even after the jump to L2.
                c.S1 = c.V0;
                if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                c.V0 = b.ReadU32(c.V1 + 1908u);
                if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 1908u, c.V0);
                {
                    uint @as = c.V0;
                    uint by = c.S4;
                    c.V0 = (uint)((int)@as < (int)by ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 2, 20, c.V0, @as, by);
                }
                if (c.V0 == 0u) 
                {
                    c.S3 = 0xE666u;
                    if (CpuTracking) PgxpCpu.Ori(19, 0, 0xE666, c.S3, 0u);
                    goto L2;
                }
                c.S3 = 0xE666u;
                if (CpuTracking) PgxpCpu.Ori(19, 0, 0xE666, c.S3, 0u);
                b.WriteU32(c.S2 + 1892u, 0u);
                if (CpuTracking) PgxpCpu.Sw(0, c.S2 + 1892u, 0u);
                goto L2;
            }
            if (c.S1 != 0u) 
            {
                c.V0 = b.ReadU32(c.S1 + 1892u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1892u, c.V0);
                // If S1 already has a link, control jumps to L0 carrying that pointer in V0 and
                // skips the +1384 and product checks.
                if (c.V0 != 0u) goto L0;
                // lui plus ori build 0xD6491 (877713). The products below only run when S1's +1384
                // is strictly greater, as a signed value.
                c.V0 = 851968u;
                if (CpuTracking) PgxpCpu.Lui(2, 851968);
                c.V1 = b.ReadU32(c.S1 + 1384u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1384u, c.V1);
                {
                    uint @as = (uint)(c.V0);
                    c.V0 = (uint)(c.V0 | 0x6491u);
                    if (CpuTracking) PgxpCpu.Ori(2, 2, 0x6491, c.V0, @as);
                    {
                        uint @in = (uint)(c.V0);
                        {
                            uint on = (uint)(c.V1);
                            c.V0 = (uint)((int)@in < (int)on ? 1 : 0);
                            if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, @in, on);
                        }
                    }
                }
                if (c.V0 != 0u) 
                {
                    // Both products share this object's +1364 as a factor. A0 = S1+1376 × it and
                    // A1 = S1+1372 × it; only the low 32 bits (LO) are kept and HI is unused.
                    c.V1 = b.ReadU32(c.S2 + 1364u);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1364u, c.V1);
                    c.V0 = b.ReadU32(c.S1 + 1376u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1376u, c.V0);
                    {
                        uint @or = (uint)(c.V0);
                        {
                            uint acc = (uint)(c.V1);
                            long @add = (long)(int)@or * (long)(int)acc;
                            c.LO = (uint)@add;
                            c.HI = (uint)(@add >> 32);
                            if (CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, @or, acc, signed: true);
                        }
                    }
                    c.A0 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                    c.V0 = b.ReadU32(c.S1 + 1372u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1372u, c.V0);
                    {
                        uint @and = (uint)(c.V0);
                        {
                            uint cue = (uint)(c.V1);
                            long dir = (long)(int)@and * (long)(int)cue;
                            c.LO = (uint)dir;
                            c.HI = (uint)(dir >> 32);
                            if (CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, @and, cue, signed: true);
                        }
                    }
                    c.A1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    // Adding 255 before the arithmetic shift makes the divide by 256 round toward
                    // zero. Example: -300 becomes -45 and then -1, where a plain shift would give
                    // -2.
                    if ((int)(c.A0) < 0) 
                    {
                        {
                            uint emm = (uint)(c.A0);
                            c.A0 = c.A0 + 0xFFu;
                            if (CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0xFF)), c.A0, emm);
                        }
                    }
                    {
                        uint emn = (uint)(c.A0);
                        c.A0 = (uint)((int)(c.A0) >> 8);
                        if (CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, emn);
                    }
                    {
                        // The shift/add chain computes 179×A0: 3A0, then ×16−3A0 = 45A0, ×4 =
                        // 180A0, −A0 = 179A0. With A0 = 2 the steps are 6, 90, 360, 358.
                        uint emo = (uint)(c.A0);
                        c.V1 = c.A0 << 1;
                        if (CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, emo);
                    }
                    {
                        uint emp = (uint)(c.V1);
                        {
                            uint emq = (uint)(c.A0);
                            c.V1 = emp + emq;
                            if (CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, emp, emq);
                        }
                    }
                    {
                        uint emr = (uint)(c.V1);
                        c.V0 = c.V1 << 4;
                        if (CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, emr);
                    }
                    {
                        uint ems = (uint)(c.V0);
                        {
                            uint emt = (uint)(c.V1);
                            c.V0 = ems - emt;
                            if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ems, emt);
                        }
                    }
                    {
                        uint emu = (uint)(c.V0);
                        c.V0 = c.V0 << 2;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, emu);
                    }
                    {
                        uint emv = (uint)(c.V0);
                        {
                            uint emw = (uint)(c.A0);
                            c.V0 = emv - emw;
                            if (CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, emv, emw);
                        }
                    }
                    {
                        uint emx = (uint)(c.A1);
                        {
                            uint emy = (uint)(c.V0);
                            c.V0 = (uint)((int)emx < (int)emy ? 1 : 0);
                            if (CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, emx, emy);
                        }
                    }
                    // When A1 ≥ 179×A0, control goes to the odometer comparison at L1. When A1 is
                    // smaller, or the +1384 test failed, it falls through to the link check at L0.
                    if (c.V0 == 0u) goto L1;
                }
            }
            // This is reached on fall-through from both the S1-zero case and the failed tests. V0
            // takes S1's link word for the comparison at L0.
            c.V0 = b.ReadU32(c.S1 + 1892u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1892u, c.V0);
            // L0 chooses 0x10000 unless S1's link points back at this object, in which case it
            // chooses 0x11999.
            L0:
            if (c.V0 != c.S2) 
            {
                c.S3 = 65536u;
                if (CpuTracking) PgxpCpu.Lui(19, 65536);
                goto L2;
            }
            c.S3 = 65536u;
            if (CpuTracking) PgxpCpu.Lui(19, 65536);
            {
                uint emz = (uint)(c.S3);
                c.S3 = c.S3 | 0x1999u;
                if (CpuTracking) PgxpCpu.Ori(19, 19, 0x1999, c.S3, emz);
            }
            goto L2;
            L1:
            c.A0 = c.S1;
            if (CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x8006EBD0u;
            if (CpuTracking) PgxpCpu.Const(31, 0x8006EBD0u);
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            c.A0 = c.S2;
            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.S0 = c.V0;
            if (CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 0x8006EBDCu;
            if (CpuTracking) PgxpCpu.Const(31, 0x8006EBDCu);
            AIWorld_GameOdometer__FP8Car_tObj(c, m);
            {
                uint ena = (uint)(c.S0);
                {
                    uint enb = (uint)(c.V0);
                    c.S0 = ena - enb;
                    if (CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, ena, enb);
                }
            }
            // V1 is this object's +1900, the centre of the bands. A0 = 0xA0000 (655360) is the
            // inner half-width.
            c.V1 = b.ReadU32(c.S2 + 1900u);
            if (CpuTracking) PgxpCpu.Lw(3, c.S2 + 1900u, c.V1);
            c.A0 = 655360u;
            if (CpuTracking) PgxpCpu.Lui(4, 655360);
            {
                uint enc = (uint)(c.V1);
                {
                    uint end = (uint)(c.A0);
                    c.V0 = enc + end;
                    if (CpuTracking) PgxpCpu.Add(2, 3, 4, c.V0, enc, end);
                }
            }
            {
                uint ene = (uint)(c.V0);
                {
                    uint enf = (uint)(c.S0);
                    c.V0 = (uint)((int)ene < (int)enf ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, ene, enf);
                }
            }
            // The gap is above the inner band when target + 0xA0000 < gap. The outer limit
            // 65536000 (lui) is added to the target for the next test.
            if (c.V0 == 0u) 
            {
                c.S3 = 65536u;
                if (CpuTracking) PgxpCpu.Lui(19, 65536);
            }
            else 
            {
                c.S3 = 65536u;
                if (CpuTracking) PgxpCpu.Lui(19, 65536);
                c.V0 = 65536000u;
                if (CpuTracking) PgxpCpu.Lui(2, 65536000);
                {
                    uint eng = (uint)(c.V1);
                    {
                        uint enh = (uint)(c.V0);
                        c.V0 = eng + enh;
                        if (CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, eng, enh);
                    }
                }
                {
                    uint eni = (uint)(c.V0);
                    {
                        uint enj = (uint)(c.S0);
                        c.V0 = (uint)((int)eni < (int)enj ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, eni, enj);
                    }
                }
                if (c.V0 == 0u) 
                {
                    {
                        uint enk = (uint)(c.S3);
                        c.S3 = c.S3 | 0x3333u;
                        if (CpuTracking) PgxpCpu.Ori(19, 19, 0x3333, c.S3, enk);
                    }
                    goto L2;
                }
                {
                    uint enl = (uint)(c.S3);
                    c.S3 = c.S3 | 0x3333u;
                    if (CpuTracking) PgxpCpu.Ori(19, 19, 0x3333, c.S3, enl);
                }
                c.S3 = 65536u;
                if (CpuTracking) PgxpCpu.Lui(19, 65536);
                {
                    uint enm = (uint)(c.S3);
                    c.S3 = c.S3 | 0x8000u;
                    if (CpuTracking) PgxpCpu.Ori(19, 19, 0x8000, c.S3, enm);
                }
                goto L2;
            }
            {
                // Mirror test below the band: is gap < target − 0xA0000?
                uint enn = (uint)(c.V1);
                {
                    uint eno = (uint)(c.A0);
                    c.V0 = enn - eno;
                    if (CpuTracking) PgxpCpu.Sub(2, 3, 4, c.V0, enn, eno);
                }
            }
            {
                uint enp = (uint)(c.S0);
                {
                    uint enq = (uint)(c.V0);
                    c.V0 = (uint)((int)enp < (int)enq ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, enp, enq);
                }
            }
            if (c.V0 == 0u) 
            {
                c.V0 = 4229431296u;
                if (CpuTracking) PgxpCpu.Lui(2, 4229431296);
            }
            else 
            {
                c.V0 = 4229431296u;
                if (CpuTracking) PgxpCpu.Lui(2, 4229431296);
                {
                    uint enr = (uint)(c.V1);
                    {
                        uint ens = (uint)(c.V0);
                        c.V0 = enr + ens;
                        if (CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, enr, ens);
                    }
                }
                {
                    uint ent = (uint)(c.S0);
                    {
                        uint enu = (uint)(c.V0);
                        c.V0 = (uint)((int)ent < (int)enu ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, ent, enu);
                    }
                }
                if (c.V0 == 0u) 
                {
                    c.S3 = 0xCCCCu;
                    if (CpuTracking) PgxpCpu.Ori(19, 0, 0xCCCC, c.S3, 0u);
                    goto L2;
                }
                c.S3 = 0xCCCCu;
                if (CpuTracking) PgxpCpu.Ori(19, 0, 0xCCCC, c.S3, 0u);
                c.S3 = 0x9999u;
                if (CpuTracking) PgxpCpu.Ori(19, 0, 0x9999, c.S3, 0u);
                goto L2;
            }
            // A gap inside ±0xA0000 of the target gives 0x10000.
            c.S3 = 65536u;
            if (CpuTracking) PgxpCpu.Lui(19, 65536);
            L2:
            c.V0 = 2148597760u;
            if (CpuTracking) PgxpCpu.Lui(2, 2148597760);
            {
                uint eny = (uint)(c.V0);
                c.V0 = c.V0 - 0x15F0u;
                if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-5616)), c.V0, eny);
            }
            {
                uint enz = (uint)(c.S4);
                c.V1 = c.S4 << 4;
                if (CpuTracking) PgxpCpu.Sll(3, 20, 4, c.V1, enz);
            }
            {
                uint eoa = (uint)(c.V1);
                {
                    uint eob = (uint)(c.V0);
                    c.T0 = eoa + eob;
                    if (CpuTracking) PgxpCpu.Add(8, 3, 2, c.T0, eoa, eob);
                }
            }
            c.V0 = b.ReadU32(c.T0);
            if (CpuTracking) PgxpCpu.Lw(2, c.T0, c.V0);
            // A zero row word 0 leaves +1904 unchanged, but a value that is already negative is
            // still redrawn below.
            if (c.V0 != 0u) 
            {
                c.V0 = b.ReadU32(c.S2 + 1904u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1904u, c.V0);
                c.V1 = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(3, 2148794368);
                c.V1 = b.ReadU32(c.V1 - 10172u);
                if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 10172u, c.V1);
                {
                    uint eoc = (uint)(c.V0);
                    {
                        uint eod = (uint)(c.V1);
                        c.V0 = eoc - eod;
                        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, eoc, eod);
                    }
                }
                b.WriteU32(c.S2 + 1904u, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 1904u, c.V0);
            }
            c.V0 = b.ReadU32(c.S2 + 1904u);
            if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1904u, c.V0);
            // +1904 and +1900 are refreshed only when +1904 is negative; otherwise only A1 is set
            // and they stay as they are.
            if ((int)(c.V0) >= 0) 
            {
                c.A1 = 16711680u;
                if (CpuTracking) PgxpCpu.Lui(5, 16711680);
            }
            else 
            {
                c.A1 = 16711680u;
                if (CpuTracking) PgxpCpu.Lui(5, 16711680);
                c.A2 = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(6, 2148794368);
                // A2 takes the word at −7212 and A0 the word at −7204. Their signed product gives
                // both the first draw and the next value for −7212.
                c.A2 = b.ReadU32(c.A2 - 7212u);
                if (CpuTracking) PgxpCpu.Lw(6, c.A2 - 7212u, c.A2);
                c.A0 = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(4, 2148794368);
                c.A0 = b.ReadU32(c.A0 - 7204u);
                if (CpuTracking) PgxpCpu.Lw(4, c.A0 - 7204u, c.A0);
                {
                    uint eoe = (uint)(c.A2);
                    {
                        uint eof = (uint)(c.A0);
                        long eog = (long)(int)eoe * (long)(int)eof;
                        c.LO = (uint)eog;
                        c.HI = (uint)(eog >> 32);
                        if (CpuTracking) PgxpCpu.Mult(6, 4, c.HI, c.LO, eoe, eof, signed: true);
                    }
                }
                c.V1 = b.ReadU32(c.T0);
                if (CpuTracking) PgxpCpu.Lw(3, c.T0, c.V1);
                {
                    uint eoh = (uint)(c.A1);
                    c.A1 = c.A1 | 0xFF00u;
                    if (CpuTracking) PgxpCpu.Ori(5, 5, 0xFF00, c.A1, eoh);
                }
                {
                    // Adding the sign bit before sra 1 halves word 0 toward zero, so h = word0/2.
                    // Example: −7 gives −6 and then −3.
                    uint eoi = (uint)(c.V1);
                    c.V0 = c.V1 >> 31;
                    if (CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, eoi);
                }
                {
                    uint eoj = (uint)(c.V1);
                    {
                        uint eok = (uint)(c.V0);
                        c.V1 = eoj + eok;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eoj, eok);
                    }
                }
                {
                    uint eol = (uint)(c.V1);
                    c.V1 = (uint)((int)(c.V1) >> 1);
                    if (CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, eol);
                }
                c.A2 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
                {
                    uint eom = (uint)(c.A2);
                    {
                        uint eon = (uint)(c.A1);
                        // f1 = bits 8–23 of the first product, taken by masking with 0xFFFF00 and
                        // shifting right 8, so 0 ≤ f1 ≤ 0xFFFF.
                        c.V0 = eom & eon;
                        if (CpuTracking) PgxpCpu.Bitwise(2, 6, 5, c.V0, eom, eon);
                    }
                }
                {
                    uint eoo = (uint)(c.V0);
                    c.V0 = c.V0 >> 8;
                    if (CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, eoo);
                }
                {
                    uint eop = (uint)(c.V1);
                    {
                        uint eoq = (uint)(c.V0);
                        long eor = (long)(int)eop * (long)(int)eoq;
                        c.LO = (uint)eor;
                        c.HI = (uint)(eor >> 32);
                        if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, eop, eoq, signed: true);
                    }
                }
                c.T2 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
                {
                    uint eos = (uint)(c.A2);
                    // A3 = the low 16 bits of the first product. It is multiplied by the same
                    // −7204 word for a second draw, f2, used for +1900.
                    c.A3 = c.A2 & 0xFFFFu;
                    if (CpuTracking) PgxpCpu.Andi(7, 6, 0xFFFF, c.A3, eos);
                }
                {
                    uint eot = (uint)(c.A3);
                    {
                        uint eou = (uint)(c.A0);
                        long eov = (long)(int)eot * (long)(int)eou;
                        c.LO = (uint)eov;
                        c.HI = (uint)(eov >> 32);
                        if (CpuTracking) PgxpCpu.Mult(7, 4, c.HI, c.LO, eot, eou, signed: true);
                    }
                }
                {
                    uint eow = (uint)(c.T2);
                    c.V0 = c.T2 >> 16;
                    if (CpuTracking) PgxpCpu.Srl(2, 10, 16, c.V0, eow);
                }
                {
                    uint eox = (uint)(c.V1);
                    {
                        uint eoy = (uint)(c.V0);
                        c.V1 = eox + eoy;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, eox, eoy);
                    }
                }
                b.WriteU32(c.S2 + 1904u, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S2 + 1904u, c.V1);
                c.V0 = b.ReadU32(c.T0 + 8u);
                if (CpuTracking) PgxpCpu.Lw(2, c.T0 + 8u, c.V0);
                c.V1 = b.ReadU32(c.T0 + 4u);
                if (CpuTracking) PgxpCpu.Lw(3, c.T0 + 4u, c.V1);
                {
                    uint eoz = (uint)(c.V0);
                    {
                        uint epa = (uint)(c.V1);
                        // span = row word 8 − row word 4, the range f2 is scaled into.
                        c.V0 = eoz - epa;
                        if (CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, eoz, epa);
                    }
                }
                c.A0 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                {
                    uint epb = (uint)(c.A0);
                    {
                        uint epc = (uint)(c.A1);
                        c.A1 = epb & epc;
                        if (CpuTracking) PgxpCpu.Bitwise(5, 4, 5, c.A1, epb, epc);
                    }
                }
                {
                    uint epd = (uint)(c.A1);
                    c.A1 = c.A1 >> 8;
                    if (CpuTracking) PgxpCpu.Srl(5, 5, 8, c.A1, epd);
                }
                {
                    uint epe = (uint)(c.V0);
                    {
                        uint epf = (uint)(c.A1);
                        long epg = (long)(int)epe * (long)(int)epf;
                        c.LO = (uint)epg;
                        c.HI = (uint)(epg >> 32);
                        if (CpuTracking) PgxpCpu.Mult(2, 5, c.HI, c.LO, epe, epf, signed: true);
                    }
                }
                c.At = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                // The global slots are written twice. −7208 ends holding the second full product
                // and −7212 the second product's low 16 bits, so one refresh moves the state two
                // steps. Only the later writes last.
                b.WriteU32(c.At - 7208u, c.A2);
                if (CpuTracking) PgxpCpu.Sw(6, c.At - 7208u, c.A2);
                c.At = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                b.WriteU32(c.At - 7212u, c.A3);
                if (CpuTracking) PgxpCpu.Sw(7, c.At - 7212u, c.A3);
                c.At = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                b.WriteU32(c.At - 7208u, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.At - 7208u, c.A0);
                {
                    uint eph = (uint)(c.A0);
                    c.A0 = c.A0 & 0xFFFFu;
                    if (CpuTracking) PgxpCpu.Andi(4, 4, 0xFFFF, c.A0, eph);
                }
                c.At = 2148794368u;
                if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                b.WriteU32(c.At - 7212u, c.A0);
                if (CpuTracking) PgxpCpu.Sw(4, c.At - 7212u, c.A0);
                c.A1 = c.LO;
                if (CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                {
                    uint epi = (uint)(c.A1);
                    // +1900 = (word4 + (span×f2 >> 16)) << 16. Example: word4 = 10, word8 = 20, f2
                    // = 0x8000 gives 10 + 5 = 15, stored as 0xF0000.
                    c.V0 = c.A1 >> 16;
                    if (CpuTracking) PgxpCpu.Srl(2, 5, 16, c.V0, epi);
                }
                {
                    uint epj = (uint)(c.V1);
                    {
                        uint epk = (uint)(c.V0);
                        c.V1 = epj + epk;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, epj, epk);
                    }
                }
                {
                    uint epl = (uint)(c.V1);
                    c.V1 = c.V1 << 16;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, epl);
                }
                b.WriteU32(c.S2 + 1900u, c.V1);
                if (CpuTracking) PgxpCpu.Sw(3, c.S2 + 1900u, c.V1);
            }
            c.V0 = 2148794368u;
            if (CpuTracking) PgxpCpu.Lui(2, 2148794368);
            // Only an index strictly below the global word at −9480 minus 1 (signed) may look for
            // a new link.
            c.V0 = b.ReadU32(c.V0 - 9480u);
            if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9480u, c.V0);
            {
                uint epm = (uint)(c.V0);
                c.V0 = c.V0 - 1u;
                if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, epm);
            }
            {
                uint epn = (uint)(c.S4);
                {
                    uint epo = (uint)(c.V0);
                    c.V0 = (uint)((int)epn < (int)epo ? 1 : 0);
                    if (CpuTracking) PgxpCpu.Slt(2, 20, 2, c.V0, epn, epo);
                }
            }
            if (c.V0 != 0u) 
            {
                // A new link is only sought when this object has none.
                c.V0 = b.ReadU32(c.S2 + 1892u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1892u, c.V0);
                if (c.V0 != 0u) 
                {
                    c.V0 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(2, 2148597760);
                }
                else 
                {
                    c.V0 = 2148597760u;
                    if (CpuTracking) PgxpCpu.Lui(2, 2148597760);
                    c.V1 = b.ReadU32(c.V0 + 17576u);
                    if (CpuTracking) PgxpCpu.Lw(3, c.V0 + 17576u, c.V1);
                    c.V0 = 2148794368u;
                    if (CpuTracking) PgxpCpu.Lui(2, 2148794368);
                    c.V0 = b.ReadU32(c.V0 - 9540u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 9540u, c.V0);
                    {
                        uint epp = (uint)(c.V1);
                        {
                            uint epq = (uint)(c.V0);
                            long epr = (long)(int)epp * (long)(int)epq;
                            c.LO = (uint)epr;
                            c.HI = (uint)(epr >> 32);
                            if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, epp, epq, signed: true);
                        }
                    }
                    c.V0 = b.ReadU16(c.S2 + 6u);
                    if (CpuTracking) PgxpCpu.Lh(2, c.S2 + 6u, c.V0);
                    c.T1 = c.LO;
                    if (CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                    {
                        uint eps = (uint)(c.T1);
                        c.V1 = c.T1 - 0x14Du;
                        if (CpuTracking) PgxpCpu.Addi(3, 9, unchecked((short)(-333)), c.V1, eps);
                    }
                    {
                        uint ept = (uint)(c.V0);
                        {
                            uint epu = (uint)(c.V1);
                            c.V0 = (uint)((int)ept < (int)epu ? 1 : 0);
                            if (CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, ept, epu);
                        }
                    }
                    if (c.V0 == 0u) 
                    {
                        {
                            uint epv = (uint)(c.S4);
                            // Unsigned compare, so only indexes 0 and 1 give 1. For them, the
                            // words at −5632 and +3340 from the same base must differ, or control
                            // skips to L3 with no draw.
                            c.V0 = (uint)(c.S4 < 2u ? 1 : 0);
                            if (CpuTracking) PgxpCpu.Sltiu(2, 20, 2, c.V0, epv);
                        }
                    }
                    else 
                    {
                        {
                            uint epw = (uint)(c.S4);
                            c.V0 = (uint)(c.S4 < 2u ? 1 : 0);
                            if (CpuTracking) PgxpCpu.Sltiu(2, 20, 2, c.V0, epw);
                        }
                        if (c.V0 == 0u) 
                        {
                            c.V0 = 2148597760u;
                            if (CpuTracking) PgxpCpu.Lui(2, 2148597760);
                        }
                        else 
                        {
                            c.V0 = 2148597760u;
                            if (CpuTracking) PgxpCpu.Lui(2, 2148597760);
                            c.V1 = 2148597760u;
                            if (CpuTracking) PgxpCpu.Lui(3, 2148597760);
                            c.A0 = b.ReadU32(c.V0 - 5632u);
                            if (CpuTracking) PgxpCpu.Lw(4, c.V0 - 5632u, c.A0);
                            c.V0 = b.ReadU32(c.V1 + 3340u);
                            if (CpuTracking) PgxpCpu.Lw(2, c.V1 + 3340u, c.V0);
                            if (c.A0 == c.V0) goto L3;
                        }
                        // One state step: the −7212 and −7204 words are multiplied, the low 16
                        // bits go back to −7212, the full product goes to −7208, and bits 8–23
                        // become the draw in A0.
                        c.V0 = 2148794368u;
                        if (CpuTracking) PgxpCpu.Lui(2, 2148794368);
                        c.V0 = b.ReadU32(c.V0 - 7212u);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 7212u, c.V0);
                        c.V1 = 2148794368u;
                        if (CpuTracking) PgxpCpu.Lui(3, 2148794368);
                        c.V1 = b.ReadU32(c.V1 - 7204u);
                        if (CpuTracking) PgxpCpu.Lw(3, c.V1 - 7204u, c.V1);
                        {
                            uint epx = (uint)(c.V0);
                            {
                                uint epy = (uint)(c.V1);
                                long epz = (long)(int)epx * (long)(int)epy;
                                c.LO = (uint)epz;
                                c.HI = (uint)(epz >> 32);
                                if (CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, epx, epy, signed: true);
                            }
                        }
                        c.V0 = c.LO;
                        if (CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        {
                            uint eqa = (uint)(c.V0);
                            c.V1 = c.V0 & 0xFFFFu;
                            if (CpuTracking) PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, eqa);
                        }
                        c.At = 2148794368u;
                        if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                        b.WriteU32(c.At - 7208u, c.V0);
                        if (CpuTracking) PgxpCpu.Sw(2, c.At - 7208u, c.V0);
                        {
                            uint eqb = (uint)(c.V0);
                            c.V0 = c.V0 >> 8;
                            if (CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, eqb);
                        }
                        c.At = 2148794368u;
                        if (CpuTracking) PgxpCpu.Lui(1, 2148794368);
                        b.WriteU32(c.At - 7212u, c.V1);
                        if (CpuTracking) PgxpCpu.Sw(3, c.At - 7212u, c.V1);
                        // The draw is made and stored before this test. If S1 exists and already
                        // has a link, control leaves without using it.
                        if (c.S1 == 0u) 
                        {
                            {
                                uint eqc = (uint)(c.V0);
                                c.A0 = c.V0 & 0xFFFFu;
                                if (CpuTracking) PgxpCpu.Andi(4, 2, 0xFFFF, c.A0, eqc);
                            }
                        }
                        else 
                        {
                            {
                                uint eqd = (uint)(c.V0);
                                c.A0 = c.V0 & 0xFFFFu;
                                if (CpuTracking) PgxpCpu.Andi(4, 2, 0xFFFF, c.A0, eqd);
                            }
                            c.V0 = b.ReadU32(c.S1 + 1892u);
                            if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1892u, c.V0);
                            if (c.V0 != 0u) goto L3;
                        }
                        // Row word 12 times the global at −10172 sets the bar, and the draw must
                        // be strictly below it (unsigned). Example: 100×200 = 20000 passes for
                        // draws 0..19999 of 0..65535. A bar of 65536 or more always passes.
                        c.V1 = b.ReadU32(c.T0 + 12u);
                        if (CpuTracking) PgxpCpu.Lw(3, c.T0 + 12u, c.V1);
                        c.V0 = 2148794368u;
                        if (CpuTracking) PgxpCpu.Lui(2, 2148794368);
                        c.V0 = b.ReadU32(c.V0 - 10172u);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V0 - 10172u, c.V0);
                        {
                            uint eqe = (uint)(c.V1);
                            {
                                uint eqf = (uint)(c.V0);
                                long eqg = (long)(int)eqe * (long)(int)eqf;
                                c.LO = (uint)eqg;
                                c.HI = (uint)(eqg >> 32);
                                if (CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, eqe, eqf, signed: true);
                            }
                        }
                        c.T1 = c.LO;
                        if (CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                        {
                            uint eqh = (uint)(c.A0);
                            {
                                uint eqi = (uint)(c.T1);
                                c.V0 = (uint)(eqh < eqi ? 1 : 0);
                                if (CpuTracking) PgxpCpu.Sltu(2, 4, 9, c.V0, eqh, eqi);
                            }
                        }
                        if (c.V0 != 0u) 
                        {
                            c.A0 = c.S2;
                            if (CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            c.RA = 0x8006EE2Cu;
                            if (CpuTracking) PgxpCpu.Const(31, 0x8006EE2Cu);
                            // The new link comes from AISpeeds_GetPrevAICar with this object as
                            // argument. A zero result leaves +1892 at the zero it already held.
                            AISpeeds_GetPrevAICar__FP8Car_tObj(c, m);
                            if (c.V0 != 0u) 
                            {
                                b.WriteU32(c.S2 + 1892u, c.V0);
                                if (CpuTracking) PgxpCpu.Sw(2, c.S2 + 1892u, c.V0);
                            }
                        }
                    }
                }
            }
            // L3: every path ends with V0 = S3, the constant picked above. The rest only adjusts
            // S1's link.
            L3:
            if (c.S1 == 0u) 
            {
                c.V0 = c.S3;
                if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            }
            else 
            {
                c.V0 = c.S3;
                if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                c.V0 = b.ReadU32(c.S2 + 1912u);
                if (CpuTracking) PgxpCpu.Lw(2, c.S2 + 1912u, c.V0);
                c.V1 = b.ReadU32(c.S1 + 1912u);
                if (CpuTracking) PgxpCpu.Lw(3, c.S1 + 1912u, c.V1);
                {
                    uint eqj = (uint)(c.V0);
                    // S1's +1912 must be below own +1912 − 0x1999 (signed). Example: own 0x10000
                    // gives a limit of 0xE667, so S1 at 0x5000 passes.
                    c.V0 = c.V0 - 0x1999u;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-6553)), c.V0, eqj);
                }
                {
                    uint eqk = (uint)(c.V1);
                    {
                        uint eql = (uint)(c.V0);
                        c.V1 = (uint)((int)eqk < (int)eql ? 1 : 0);
                        if (CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, eqk, eql);
                    }
                }
                if (c.V1 == 0u) 
                {
                    c.V0 = c.S3;
                    if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                }
                else 
                {
                    c.V0 = c.S3;
                    if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                    c.V0 = b.ReadU32(c.S1 + 1892u);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S1 + 1892u, c.V0);
                    // S1's link is set to this object only if it is empty; an existing link is
                    // never replaced here.
                    if (c.V0 != 0u) 
                    {
                        c.V0 = c.S3;
                        if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                    }
                    else 
                    {
                        c.V0 = c.S3;
                        if (CpuTracking) PgxpCpu.Move(2, 19, c.V0);
                        b.WriteU32(c.S1 + 1892u, c.S2);
                        if (CpuTracking) PgxpCpu.Sw(18, c.S1 + 1892u, c.S2);
                    }
                }
            }
            // Only the saved slots are reloaded, so V0 keeps the result. SP is restored last,
            // after every read from the frame.
            c.RA = b.ReadU32(c.SP + 36u);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                uint eqm = (uint)(c.SP);
                c.SP = c.SP + 40u;
                if (CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, eqm);
            }
        }
    }
}
