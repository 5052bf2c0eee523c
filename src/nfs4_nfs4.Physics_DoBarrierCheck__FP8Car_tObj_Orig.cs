/*
 * Checks a car against the barrier record chosen by the halfword at car+8. When the car lies past
 * either of the record's two bounds, it pushes the car back and changes its motion. The method
 * works on an emulated register file c and memory m: A0 brings in the car pointer, and V0 returns
 * -1, 0 or 1. Saved registers go into a 120-byte stack frame and are restored at the end, and each
 * step is repeated to PgxpCpu when Pgxp.CpuTracking is set. Three fixed-point dot products project
 * car vectors onto the record's direction, and the projections are compared with the record's
 * bounds. On a hit it writes the side, depth, a flag word at GP+3492 and a target at car+416..424,
 * then calls either Physics_AttenuateVelocity and Physics_CorrectPostCollisionYaw, or
 * Collide_TestWithPlane.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Physics_DoBarrierCheck(Car_tObj* car)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Physics_DoBarrierCheck__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // cm is the same memory object viewed as PSMemory, and every read and write below goes
            // through it. m is passed unchanged to each callee.
            var cm = (PSMemory)m;
            uint t; // scratch for PGXP source values
            // Reserves a 120-byte frame. Offsets 88..112 hold the saved registers, SP+16 is the
            // outgoing fifth-argument slot, and 24..80 are locals. Every path runs on to the
            // matching add at the end, so the frame is always released.
            t = c.SP; c.SP = c.SP - 120u;
            // Each tracking call repeats the step just done, giving register numbers (29 is SP, 17
            // is S1, 31 is RA, and so on) and the values involved. The calls run only when
            // Pgxp.CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, t);
            cm.WriteU32(c.SP + 92u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92u, c.S1);
            // S1 keeps the car pointer for the whole method, because A0 is overwritten many times
            // as a scratch and argument register.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            cm.WriteU32(c.SP + 104u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 104u, c.S4);
            // S4 will hold how far a bound was passed. S3, copied from S4 below, holds the side
            // hit: 0 means none, -1 the lower bound, +1 the upper bound.
            c.S4 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            cm.WriteU32(c.SP + 112u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112u, c.RA);
            cm.WriteU32(c.SP + 108u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 108u, c.S5);
            cm.WriteU32(c.SP + 100u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 100u, c.S3);
            cm.WriteU32(c.SP + 96u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96u, c.S2);
            cm.WriteU32(c.SP + 88u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88u, c.S0);
            // S5 is the sign-extended halfword at car+8, an index into a table of 32-byte records.
            // It stays in a saved register because the same record is looked up again after the
            // dot products.
            c.S5 = unchecked((uint)(short)cm.ReadU16(c.S1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(21, c.S1 + 8u, c.S5);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads the table base from a global word. The record address is base + S5*32 (S5 <<
            // 5), so S5 = 3 selects base+96.
            c.V0 = cm.ReadU32(c.V0 - 9548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9548u, c.V0);
            t = c.S5; c.V1 = c.S5 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 5, c.V1, t);
            t = c.V1; var _add = c.V0; c.V1 = t + _add;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, _add);
            // The signed bytes at record+18, +19 and +20 form the direction vector used in every
            // dot product below.
            c.V0 = unchecked((uint)(sbyte)cm.ReadU8(c.V1 + 18u));
            // Signed-byte loads are not tracked with values; the tracking entry for the
            // destination register is invalidated instead.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = unchecked((uint)(sbyte)cm.ReadU8(c.V1 + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            // Each byte is shifted left by 9, so -128..127 becomes -65536..65024; for example, 64
            // becomes 32768. The results go to SP+40, SP+44 and SP+48 and are reread often, since
            // their registers are reused.
            t = c.V0; c.A1 = c.V0 << 9;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 9, c.A1, t);
            c.V0 = unchecked((uint)(sbyte)cm.ReadU8(c.V1 + 19u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S3 starts at 0. A car that passes neither bound test therefore returns 0 and skips
            // every response.
            c.S3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 20, c.S3);
            cm.WriteU32(c.SP + 40u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 40u, c.A1);
            // A2 takes the first direction component back from the stack as the left factor of the
            // first product.
            c.A2 = cm.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 40u, c.A2);
            t = c.A0; c.A0 = c.A0 << 9;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 9, c.A0, t);
            cm.WriteU32(c.SP + 48u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 48u, c.A0);
            t = c.V0; c.V0 = c.V0 << 9;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 9, c.V0, t);
            cm.WriteU32(c.SP + 44u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 44u, c.V0);
            // First relative component: the word at car+160, plus the word at car+172 shifted
            // right arithmetically by 5 (divided by 32, rounding toward negative infinity), minus
            // the word at record+0. For 1000, 320 and 400 this gives 1000 + 10 - 400 = 610. The
            // result is kept in A3 and at SP+24.
            c.A0 = cm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1, c.A0);
            c.V0 = cm.ReadU32(c.S1 + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 172u, c.V0);
            c.A1 = cm.ReadU32(c.S1 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 160u, c.A1);
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, t);
            var _or = c.A1; var _acc = c.V0; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _or, _acc);
            t = c.V0; var _and = c.A0; c.A3 = t - _and;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 2, 4, c.A3, t, _and);
            cm.WriteU32(c.SP + 24u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 24u, c.A3);
            // Second relative component uses the same formula with car+164, car+176 and record+4.
            // The result goes to T0 and SP+28.
            c.A0 = cm.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 4u, c.A0);
            c.V0 = cm.ReadU32(c.S1 + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 176u, c.V0);
            c.A1 = cm.ReadU32(c.S1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 164u, c.A1);
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, t);
            _or = c.A1; _acc = c.V0; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _or, _acc);
            t = c.V0; _and = c.A0; c.T0 = t - _and;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 2, 4, c.T0, t, _and);
            cm.WriteU32(c.SP + 28u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 28u, c.T0);
            // Third relative component uses car+168, car+180 and record+8. The result goes to V1
            // and SP+32.
            c.A0 = cm.ReadU32(c.V1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 8u, c.A0);
            c.V0 = cm.ReadU32(c.S1 + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 180u, c.V0);
            c.A1 = cm.ReadU32(c.S1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 168u, c.A1);
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, t);
            _or = c.A1; _acc = c.V0; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _or, _acc);
            t = c.V0; _and = c.A0; c.V1 = t - _and;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 4, c.V1, t, _and);
            // Term 1 of the first dot product. Each operand is divided by 256, rounding toward
            // zero, by adding 255 to a negative value before an arithmetic shift right by 8. For
            // -300, (-300+255)>>8 = -1, which matches -300/256 in C#; a bare shift would give -2.
            // Positives shift directly, so 300>>8 = 1.
            if ((int)c.A2 >= 0)
            {
                cm.WriteU32(c.SP + 32u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
            }
            else
            {
                cm.WriteU32(c.SP + 32u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 32u, c.V1);
                t = c.A2; c.A2 = c.A2 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 255, c.A2, t);
            }
            c.V0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            // Although the branches are interleaved, each operand is biased by its own sign: A2 by
            // the direction component, V0 by the relative component.
            if ((int)c.V0 >= 0)
            {
                t = c.A2; c.A2 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, t);
            }
            else
            {
                t = c.A2; c.A2 = (uint)((int)c.A2 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, c.A2, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            // Signed 32x32 multiply into the 64-bit HI:LO pair. Only LO is read afterwards, so
            // each term is the low 32 bits of the product.
            var _lhs = c.A2; var _rhs = c.V0;
            long _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, _lhs, _rhs, true);
            // Term 2 pairs the second direction component, reloaded from SP+44, with T0, using the
            // same toward-zero division by 256.
            c.A1 = cm.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 44u, c.A1);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            if ((int)c.A1 >= 0)
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
            }
            else
            {
                c.V0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 8, c.V0);
                t = c.A1; c.A1 = c.A1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, t);
            }
            if ((int)c.V0 >= 0)
            {
                t = c.A1; c.A2 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 5, 8, c.A2, t);
            }
            else
            {
                t = c.A1; c.A2 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 5, 8, c.A2, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A2; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(6, 2, c.HI, c.LO, _lhs, _rhs, true);
            // Term 3 pairs the third direction component at SP+48 with the third relative
            // component. Its product is read from LO after the next car words are loaded.
            c.A1 = cm.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 48u, c.A1);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            if ((int)c.A1 >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                t = c.A1; c.A1 = c.A1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 255, c.A1, t);
            }
            if ((int)c.V0 >= 0)
            {
                t = c.A1; c.V1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, t);
            }
            else
            {
                t = c.A1; c.V1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 5, 8, c.V1, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.V1; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _lhs, _rhs, true);
            _or = c.T1; _acc = c.A2; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 6, c.V0, _or, _acc);
            // Loads the car vector at car+264, +268 and +272 for a second dot product against the
            // same direction.
            c.A0 = cm.ReadU32(c.S1 + 268u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 268u, c.A0);
            c.V1 = cm.ReadU32(c.S1 + 264u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 264u, c.V1);
            c.A3 = cm.ReadU32(c.S1 + 272u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 272u, c.A3);
            c.A1 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
            // S2 = term1 + term2 + term3, the scaled projection of the relative vector on the
            // direction. It is stored at car+196 on both branches below and later compared with
            // the two bounds.
            _or = c.V0; _acc = c.T2; c.S2 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 2, 10, c.S2, _or, _acc);
            if ((int)c.V1 >= 0)
            {
                cm.WriteU32(c.S1 + 196u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 196u, c.S2);
            }
            else
            {
                cm.WriteU32(c.S1 + 196u, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 196u, c.S2);
                // The negative bias for the car+264 component sits in this branch only because it
                // shares the branch with the car+196 store.
                t = c.V1; c.A1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, 255, c.A1, t);
            }
            // Term 1 of the second dot product: (car+264)/256 times (SP+40)/256, each rounded
            // toward zero. LO goes to T1.
            c.V0 = cm.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, t);
            }
            else
            {
                t = c.A1; c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A1; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs, _rhs, true);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            // Term 2 uses car+268 with the second direction component; the product goes to A2.
            if ((int)c.A0 >= 0)
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            }
            else
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                t = c.A0; c.V1 = c.A0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 4, 255, c.V1, t);
            }
            c.V0 = cm.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
            }
            else
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A0; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _lhs, _rhs, true);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            // Term 3 uses car+272 with the third direction component; the product is taken from LO
            // as T3.
            if ((int)c.A3 >= 0)
            {
                c.V1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
            }
            else
            {
                c.V1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
                t = c.A3; c.V1 = c.A3 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 7, 255, c.V1, t);
            }
            c.V0 = cm.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
            }
            else
            {
                t = c.V1; c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.V1; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, _lhs, _rhs, true);
            // A0 takes the word at car+316 as the first argument to fixedmult. S0, the sum of the
            // second dot product's terms, is the second argument and stays in S0 so it can be
            // passed again.
            c.A0 = cm.ReadU32(c.S1 + 316u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 316u, c.A0);
            _or = c.T1; _acc = c.A2; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 6, c.V0, _or, _acc);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            _or = c.V0; _acc = c.T3; c.S0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 11, c.S0, _or, _acc);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // RA is set to a fixed value before each call. Control comes back through the normal
            // C# return, so RA matters only to code that reads it from c.
            c.RA = 0x800AA32Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            fixedmult(c, m);
            // fixedmult is called again with the same arguments. T0 gets that result when the
            // first result was positive, otherwise its negation. If both calls return the same v,
            // T0 = |v|: 5 gives 5, -5 gives 5, 0 gives 0.
            if ((int)c.V0 > 0)
            {
                c.A0 = cm.ReadU32(c.S1 + 316u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 316u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800AA340u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
            }
            else
            {
                c.A0 = cm.ReadU32(c.S1 + 316u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 316u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x800AA354u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                // Negation is done as 0 - V0 in unsigned arithmetic, which wraps the same way as a
                // 32-bit signed negation.
                t = 0u; var _sub = c.V0; c.T0 = t - _sub;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 2, c.T0, t, _sub);
            }
            // Third dot product: the car vector at car+240, +244 and +248 against the direction,
            // with the same rounding. The terms collect in T1, A2 and T3.
            c.A0 = cm.ReadU32(c.S1 + 244u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 244u, c.A0);
            c.V1 = cm.ReadU32(c.S1 + 240u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 240u, c.V1);
            c.A3 = cm.ReadU32(c.S1 + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S1 + 248u, c.A3);
            // Only the car component is biased up front; the direction component gets its bias
            // inside the following sign branch.
            if ((int)c.V1 < 0)
            {
                t = c.V1; c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t);
            }
            c.V0 = cm.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, t);
            }
            else
            {
                t = c.V1; c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A1; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs, _rhs, true);
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
            if ((int)c.V1 < 0)
            {
                t = c.V1; c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t);
            }
            c.V0 = cm.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
            }
            else
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A0; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _lhs, _rhs, true);
            c.V1 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 7, c.V1);
            c.A2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(6, c.A2, c.LO);
            if ((int)c.V1 < 0)
            {
                t = c.V1; c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t);
            }
            c.V0 = cm.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, t);
            }
            else
            {
                t = c.V1; c.A1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A1; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 2, c.HI, c.LO, _lhs, _rhs, true);
            // The third dot product is not kept on its own. It is divided by 256 toward zero and
            // multiplied by (car+308)/256, also rounded toward zero; LO becomes T2.
            c.V1 = cm.ReadU32(c.S1 + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 308u, c.V1);
            c.T3 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(11, c.T3, c.LO);
            // Both branches add T1 and A2. The else branch also biases a negative car+308 word
            // before its shift.
            if ((int)c.V1 >= 0)
            {
                _or = c.T1; _acc = c.A2; c.V0 = _or + _acc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 6, c.V0, _or, _acc);
            }
            else
            {
                _or = c.T1; _acc = c.A2; c.V0 = _or + _acc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 9, 6, c.V0, _or, _acc);
                t = c.V1; c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, t);
            }
            _or = c.V0; _acc = c.T3; c.V0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, _or, _acc);
            if ((int)c.V0 >= 0)
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
            }
            else
            {
                t = c.V1; c.A0 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 8, c.A0, t);
                t = c.V0; c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
            }
            t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            _lhs = c.A0; _rhs = c.V0;
            _prod = (long)(int)_lhs * (long)(int)_rhs;
            c.LO = (uint)_prod;
            c.HI = (uint)(_prod >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, _lhs, _rhs, true);
            // Looks up the same record again from the global table and S5. The address is now kept
            // in A1 for the bound reads at +24 and +26.
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = cm.ReadU32(c.V1 - 9548u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 9548u, c.V1);
            t = c.S5; c.V0 = c.S5 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 5, c.V0, t);
            t = c.V0; var _dt = c.V1; c.A1 = t + _dt;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 3, c.A1, t, _dt);
            // Lower bound: the signed halfword at record+24 shifted left by 8, so 10 becomes 2560.
            // V0 holds the word at car+1924, which widens both tests by the same amount.
            c.V1 = unchecked((uint)(short)cm.ReadU16(c.A1 + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 24u, c.V1);
            c.V0 = cm.ReadU32(c.S1 + 1924u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1924u, c.V0);
            t = c.V1; c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t);
            c.T2 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(10, c.T2, c.LO);
            // A0 = |T2|, the magnitude of the scaled car+308 term. T0 then becomes |fixedmult
            // result| + |T2|, a margin that moves both bounds.
            if ((int)c.T2 >= 0)
            {
                c.A0 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
            }
            else
            {
                c.A0 = c.T2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 10, c.A0);
                t = 0u; var _sub = c.A0; c.A0 = t - _sub;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, t, _sub);
            }
            _or = c.T0; _acc = c.A0; c.T0 = _or + _acc;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 8, 4, c.T0, _or, _acc);
            // First test: V1 = T0 - record+24*256 and V0 = V1 - car+1924; the car hits when S2 <
            // V0 (signed). With T0 = 100, bound 10 and car+1924 = 50, V0 = 100 - 2560 - 50 =
            // -2510. S2 = -3000 hits; S2 = -2000 does not.
            t = c.T0; var _r = c.V1; c.V1 = t - _r;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 8, 3, c.V1, t, _r);
            t = c.V1; _r = c.V0; c.V0 = t - _r;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t, _r);
            t = c.S2; _r = c.V0; c.V0 = (uint)((int)t < (int)_r ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, t, _r);
            // Both branches load V0 = 1, but it is overwritten by the next load. The hit branch
            // alone sets the side and depth.
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // On a hit S3 = -1 and S4 = V1 - S2. With the example, -2460 - (-3000) = 540, and
                // the word at GP+3492 is set to 1.
                c.S3 = 0xFFFFFFFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                t = c.V1; _r = c.S2; c.S4 = t - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 3, 18, c.S4, t, _r);
                cm.WriteU32(c.GP + 3492u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3492u, c.V0);
            }
            // Second test, upper bound: V1 = record+26*256 - T0 and V0 = V1 + car+1924, and a hit
            // needs V0 < S2. With bound 12, T0 = 100 and car+1924 = 50, V0 = 3022, so S2 = 3500
            // hits with S4 = 3500 - 2972 = 528.
            c.V1 = unchecked((uint)(short)cm.ReadU16(c.A1 + 26u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 26u, c.V1);
            c.V0 = cm.ReadU32(c.S1 + 1924u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1924u, c.V0);
            t = c.V1; c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t);
            t = c.V1; _r = c.T0; c.V1 = t - _r;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 8, c.V1, t, _r);
            t = c.V1; _r = c.V0; c.V0 = t + _r;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, t, _r);
            t = c.V0; _r = c.S2; c.V0 = (uint)((int)t < (int)_r ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, t, _r);
            // This test runs whether or not the first one hit, so when both hold, S3 = 1 and this
            // S4 replace the first result.
            if (c.V0 != 0u)
            {
                c.S3 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                t = c.S2; _r = c.V1; c.S4 = t - _r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 18, 3, c.S4, t, _r);
                // GP+3492 receives S3, which is 1 here, the same value the first test writes.
                // Either hit leaves that word at 1.
                cm.WriteU32(c.GP + 3492u, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.GP + 3492u, c.S3);
            }
            // No hit: V0 = 0 becomes the return value, and the whole response block is skipped.
            if (c.S3 == 0u)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                // This V0 = 0 is replaced by the call result. On this path the value returned at
                // the end is S3.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x800AA4A4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Force_IsForceOn receives the car in A0. When it returns non-zero, func_800CBF64
                // is called with A0 = 1966080 before the response continues.
                Force_IsForceOn__FP8Car_tObj(c, m);
                if (c.V0 != 0u)
                {
                    c.A0 = 1966080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.RA = 0x800AA4B4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800CBF64(c, m);
                }
                // Builds a push vector. Each direction component is multiplied by (car+308)/256
                // and then divided by 256, both divisions toward zero. For car+308 = 1024 and a
                // component of 32768: 4 * 32768 = 131072, and >>8 gives 512.
                c.V0 = cm.ReadU32(c.S1 + 308u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 308u, c.V0);
                if ((int)c.V0 < 0)
                {
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                }
                c.V1 = cm.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 40u, c.V1);
                t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
                _lhs = c.V0; _rhs = c.V1;
                _prod = (long)(int)_lhs * (long)(int)_rhs;
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _lhs, _rhs, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                // In the negative case the first shift is replaced by the biased one, so A0 ends
                // as the toward-zero quotient; -300 gives -1.
                if ((int)c.V0 >= 0)
                {
                    t = c.V0; c.A0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, t);
                }
                else
                {
                    t = c.V0; c.A0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, t);
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                    t = c.V0; c.A0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, t);
                }
                // The first component of the push vector is kept at SP+72, the second at SP+76 and
                // the third at SP+80.
                cm.WriteU32(c.SP + 72u, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 72u, c.A0);
                c.V0 = cm.ReadU32(c.S1 + 308u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 308u, c.V0);
                if ((int)c.V0 < 0)
                {
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                }
                c.V1 = cm.ReadU32(c.SP + 44u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 44u, c.V1);
                t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
                _lhs = c.V0; _rhs = c.V1;
                _prod = (long)(int)_lhs * (long)(int)_rhs;
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _lhs, _rhs, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                }
                t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
                cm.WriteU32(c.SP + 76u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 76u, c.V0);
                c.V0 = cm.ReadU32(c.S1 + 308u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 308u, c.V0);
                if ((int)c.V0 < 0)
                {
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                }
                c.V1 = cm.ReadU32(c.SP + 48u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48u, c.V1);
                t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
                _lhs = c.V0; _rhs = c.V1;
                _prod = (long)(int)_lhs * (long)(int)_rhs;
                c.LO = (uint)_prod;
                c.HI = (uint)(_prod >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, _lhs, _rhs, true);
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                if ((int)c.V0 < 0)
                {
                    t = c.V0; c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, t);
                }
                t = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
                // S3 picks the sign. For -1 the push vector is subtracted from car+160..168; for
                // +1 it is added. The results go to car+416 and car+420, and the third stays in V0
                // for the store after the branch.
                if ((int)c.S3 <= 0)
                {
                    cm.WriteU32(c.SP + 80u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
                    t = c.V0; _r = c.A0; c.V0 = t - _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t, _r);
                    cm.WriteU32(c.S1 + 416u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 416u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164u, c.V0);
                    c.V1 = cm.ReadU32(c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76u, c.V1);
                    t = c.V0; _r = c.V1; c.V0 = t - _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, _r);
                    cm.WriteU32(c.S1 + 420u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 420u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168u, c.V0);
                    c.V1 = cm.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80u, c.V1);
                    t = c.V0; _r = c.V1; c.V0 = t - _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t, _r);
                }
                else
                {
                    cm.WriteU32(c.SP + 80u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
                    t = c.V0; _r = c.A0; c.V0 = t + _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t, _r);
                    cm.WriteU32(c.S1 + 416u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 416u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164u, c.V0);
                    c.V1 = cm.ReadU32(c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 76u, c.V1);
                    t = c.V0; _r = c.V1; c.V0 = t + _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, _r);
                    cm.WriteU32(c.S1 + 420u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 420u, c.V0);
                    c.V0 = cm.ReadU32(c.S1 + 168u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168u, c.V0);
                    c.V1 = cm.ReadU32(c.SP + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 80u, c.V1);
                    t = c.V0; _r = c.V1; c.V0 = t + _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, _r);
                }
                // car+424 receives the third target coordinate from whichever branch ran.
                cm.WriteU32(c.S1 + 424u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 424u, c.V0);
                // attenuate is set only when the word at car+392 is at most 0x9999, the word at
                // car+300 is above 0xE666 (both signed compares), and the halfword at car+380 is
                // zero. Otherwise the plane test runs.
                bool attenuate = false;
                c.V1 = cm.ReadU32(c.S1 + 392u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 392u, c.V1);
                t = 0u; _r = 0x9999u; c.V0 = t | _r;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0x9999, c.V0, t);
                t = c.V0; _r = c.V1; c.V0 = (uint)((int)t < (int)_r ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t, _r);
                if (c.V0 != 0u)
                {
                    t = 0u; _r = 0xE666u; c.V0 = t | _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE666, c.V0, t);
                }
                else
                {
                    t = 0u; _r = 0xE666u; c.V0 = t | _r;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 0xE666, c.V0, t);
                    c.V1 = cm.ReadU32(c.S1 + 300u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 300u, c.V1);
                    t = c.V0; _r = c.V1; c.V0 = (uint)((int)t < (int)_r ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t, _r);
                    if (c.V0 != 0u)
                    {
                        // The halfword is read without sign extension, but it is only compared
                        // with zero, so the test result is the same either way.
                        c.V0 = cm.ReadU16(c.S1 + 380u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 380u, c.V0);
                        if (c.V0 == 0u)
                        {
                            // A1 = 2*S4 (S4 << 1) on both inner branches; only the zero-halfword
                            // branch goes on to the attenuation call.
                            t = c.S4; c.A1 = c.S4 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 1, c.A1, t);
                            attenuate = true;
                        }
                        else
                        {
                            t = c.S4; c.A1 = c.S4 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 20, 1, c.A1, t);
                        }
                    }
                }
                if (attenuate)
                {
                    // A1 is made non-negative and then multiplied by S3, so the second argument is
                    // +2*S4 or -2*S4 depending on the side hit. With S4 = 540 and S3 = -1 it is
                    // -1080.
                    if ((int)c.A1 < 0)
                    {
                        t = 0u; _r = c.A1; c.A1 = t - _r;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 0, 5, c.A1, t, _r);
                    }
                    _lhs = c.S3; _rhs = c.A1;
                    _prod = (long)(int)_lhs * (long)(int)_rhs;
                    c.LO = (uint)_prod;
                    c.HI = (uint)(_prod >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(19, 5, c.HI, c.LO, _lhs, _rhs, true);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(5, c.A1, c.LO);
                    // Physics_AttenuateVelocity receives the car, that signed amount and the
                    // address car+324. Its V0 result becomes the second argument to
                    // Physics_CorrectPostCollisionYaw.
                    t = c.S1; c.A2 = c.S1 + 324u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, 324, c.A2, t);
                    c.RA = 0x800AA6A0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Physics_AttenuateVelocity__FP8Car_tObjiP10matrixtdef(c, m);
                    // The words at SP+56 and SP+60 go in A2 and A3. The word at SP+64 is copied to
                    // SP+16, the fifth-argument slot, so the callee gets three frame words as its
                    // last arguments.
                    c.V1 = cm.ReadU32(c.SP + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    cm.WriteU32(c.SP + 16u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                    c.A2 = cm.ReadU32(c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 56u, c.A2);
                    c.A3 = cm.ReadU32(c.SP + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 60u, c.A3);
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    c.RA = 0x800AA6BCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Physics_CorrectPostCollisionYaw__FP8Car_tObjiG8coorddef(c, m);
                }
                else
                {
                    // Plane path. When S3 is -1, the vector at SP+56..64 is the direction itself.
                    // When S3 is +1 it is the negated direction, component by component.
                    if ((int)c.S3 < 0)
                    {
                        c.V0 = cm.ReadU32(c.SP + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
                        c.V1 = cm.ReadU32(c.SP + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 44u, c.V1);
                        c.A0 = cm.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 48u, c.A0);
                        cm.WriteU32(c.SP + 56u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                        cm.WriteU32(c.SP + 60u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 60u, c.V1);
                        cm.WriteU32(c.SP + 64u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 64u, c.A0);
                    }
                    else
                    {
                        c.V0 = cm.ReadU32(c.SP + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 40u, c.V0);
                        c.V1 = cm.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 48u, c.V1);
                        // Negating the first and third components before the second keeps V1 free
                        // to hold the third one across the reload of SP+44.
                        t = 0u; var _dt2 = c.V0; c.V0 = t - _dt2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t, _dt2);
                        cm.WriteU32(c.SP + 56u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 56u, c.V0);
                        c.V0 = cm.ReadU32(c.SP + 44u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 44u, c.V0);
                        t = 0u; _dt2 = c.V1; c.V1 = t - _dt2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, t, _dt2);
                        cm.WriteU32(c.SP + 64u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 64u, c.V1);
                        t = 0u; _dt2 = c.V0; c.V0 = t - _dt2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, t, _dt2);
                        cm.WriteU32(c.SP + 60u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                    }
                    // Collide_TestWithPlane gets the car, the address of the vector at SP+56 and
                    // the address car+160, which was also the first coordinate used for car+416.
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.SP + 56u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, c.SP);
                    c.A2 = c.S1 + 160u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, 160, c.A2, c.S1);
                    c.RA = 0x800AA65Cu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Collide_TestWithPlane__FP13BO_tNewtonObjP8coorddefT1(c, m);
                    // When the word at car+400 is non-zero, car+404 is cleared and car+408 gets
                    // the GP+3492 word ORed with 262144. V1 is loaded with 262144 on both
                    // branches.
                    c.V0 = cm.ReadU32(c.S1 + 400u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 400u, c.V0);
                    if (c.V0 == 0u)
                    {
                        c.V1 = 262144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 262144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = cm.ReadU32(c.GP + 3492u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3492u, c.V0);
                        cm.WriteU32(c.S1 + 404u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 404u, 0u);
                        t = c.V0; _r = c.V1; c.V0 = t | _r;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, t, _r);
                        cm.WriteU32(c.S1 + 408u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 408u, c.V0);
                    }
                }
                // Returns S3 in V0, which is -1 or +1 on this path. The no-hit path returns 0.
                c.V0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 19, c.V0);
            }
            // Restores RA and S0..S5 from the slots written in the prologue, so the caller gets
            // its saved registers back, then releases the 120-byte frame.
            c.RA = cm.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
            c.S5 = cm.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 108u, c.S5);
            c.S4 = cm.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 104u, c.S4);
            c.S3 = cm.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 100u, c.S3);
            c.S2 = cm.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96u, c.S2);
            c.S1 = cm.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92u, c.S1);
            c.S0 = cm.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88u, c.S0);
            t = c.SP; c.SP = c.SP + 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, t);
        }
    }
}
