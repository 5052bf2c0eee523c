/*
 * Reinitialises one car object from caller-supplied data. The car pointer arrives in A0 and stays
 * in S0 across every call, while A1, A2, A3 and a fifth stack argument supply a halfword, a word,
 * a 12-byte block and a 36-byte block that are written into the car. Along the way it advances a
 * multiply-based state word in global memory and turns the product into a 0..2 value, which is
 * passed to R3DCar_ChangeTrafficColor only when bit 0x10 of the car's word at offset 608 is set. A
 * fixed chain of helper calls follows: road position and span results are stored into the car
 * before the lane-info and lateral-position calls run. It ends by restoring every saved register
 * and the stack pointer.
 */
namespace Recompiled
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    using global::RecompOne.Runtime;
    using global::RecompOne.Runtime.Context;
    using global::RecompOne.Runtime.Memory;
    using global::RecompOne.Runtime.Pgxp;

    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Arguments come in through the CpuContext registers and any result goes back through
        /// memory or registers. b is used for this method's own loads and stores, and the same m is
        /// handed to every callee so they all work on one memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint t;
            uint prev;
            uint lhs;
            uint rhs;
            // Opens an 80-byte frame. S0..S5 and RA are saved at SP+48..SP+72, and two 12-byte
            // locals sit at SP+16 and SP+32.
            t = c.SP;
            c.SP = c.SP - 80u;
            // When Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu with MIPS register
            // numbers (29 = SP, 16..21 = S0..S5, 31 = RA) and the values involved.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFB0), c.SP, t);
            t = c.SP + 48u;
            b.WriteU32(t, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, t, c.S0);
            // Arguments are moved into saved registers so they survive the calls below: S0 = car,
            // S4 = A1, S3 = A2, S5 = A3 (a pointer to three words).
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            t = c.SP + 64u;
            b.WriteU32(t, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, t, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            t = c.SP + 60u;
            b.WriteU32(t, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, t, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            t = c.SP + 68u;
            b.WriteU32(t, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, t, c.S5);
            c.S5 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 7, c.S5);
            t = c.SP;
            // memset(SP+16, 0, 12) clears the first local, with the destination in A0, the fill
            // value in A1 and the byte count in A2.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            t = c.SP + 56u;
            b.WriteU32(t, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, t, c.S2);
            t = c.SP + 96u;
            // The fifth argument is read from the caller's outgoing area: SP+96 after the 80-byte
            // drop is the entry SP+16. S2 keeps this pointer to the 36-byte block copied below.
            c.S2 = b.ReadU32(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, t, c.S2);
            c.A2 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            t = c.SP + 72u;
            b.WriteU32(t, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, t, c.RA);
            t = c.SP + 52u;
            b.WriteU32(t, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, t, c.S1);
            // RA is loaded with the return address the callee would see. The caller's RA saved at
            // SP+72 is reloaded before exit.
            c.RA = 0x800687D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            t = c.SP;
            // S1 keeps the address of the second zeroed local so it can be passed as the third
            // argument to the Newton call.
            c.S1 = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, t);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x800687ECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            memset(c, m);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads the state word at 0x8013E3D4 and the multiplier word at 0x8013E3DC. Both
            // addresses are built from 0x80140000 minus an offset.
            t = c.V0 - 0x1C2C;
            c.V0 = b.ReadU32(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, t, c.V0);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t = c.V1 - 0x1C24;
            c.V1 = b.ReadU32(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, t, c.V1);
            lhs = c.V0;
            rhs = c.V1;
            {
                // Signed 64-bit product of the two words. Only LO is used afterwards, but HI is
                // filled in as well to keep the register state complete.
                long _m = (long)(int)lhs * (long)(int)rhs;
                c.LO = (uint)_m;
                c.HI = (uint)(_m >> 32);
            }
            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            prev = c.V0;
            c.V1 = c.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xFFFF, c.V1, prev);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            t = c.At - 0x1C28;
            b.WriteU32(t, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t, c.V0);
            prev = c.V0;
            // Scales the product to 0..2 as ((product >> 8) & 0xFFFF) * 3 >> 16. Example: product
            // 0x00AB0000 gives 0xAB00 = 43776, times 3 is 131328, and >> 16 is 2; product
            // 0x00123456 gives 0x1234 = 4660, times 3 is 13980, and >> 16 is 0.
            c.V0 = c.V0 >> 8;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 8, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 & 0xFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, prev);
            c.At = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            t = c.At - 0x1C2C;
            b.WriteU32(t, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, t, c.V1);
            prev = c.V0;
            // Multiplies by three as (V0 << 1) + V0.
            c.V1 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            t = c.S0 + 608u;
            c.V0 = b.ReadU32(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, t, c.V0);
            prev = c.V0;
            c.V0 = c.V0 & 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x10, c.V0, prev);
            // Bit 0x10 of the word at car+608 picks the path. Both arms compute the 0..2 value
            // into A1, but only the else arm hands it, together with the car, to
            // R3DCar_ChangeTrafficColor.
            if (c.V0 == 0u)
            {
                prev = c.V1;
                c.A1 = c.V1 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 16, c.A1, prev);
            }
            else
            {
                prev = c.V1;
                c.A1 = c.V1 >> 16;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(5, 3, 16, c.A1, prev);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80068848u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                R3DCar_ChangeTrafficColor__FP8Car_tObji(c, m);
            }
            // Each call gets the car in A0, and A0 is reloaded before every call because a callee
            // may leave it changed.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80068850u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AI_ChooseNewLaneSlack__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80068858u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AISpeeds_SetTrafficSpeedRandomFactor__FP8Car_tObj(c, m);
            // A0 is set ahead of the stores that follow; those stores do not touch it, so it still
            // holds the car at the RCSetSpeeds call.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // Before AILife_RCSetSpeeds is called, car+1400 is zeroed, the A2 word goes to both
            // car+1360 and car+1364, and the low 16 bits of A1 go to the halfword at car+8.
            t = c.S0 + 1400u;
            b.WriteU32(t, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t, 0u);
            t = c.S0 + 1364u;
            b.WriteU32(t, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, t, c.S3);
            t = c.S0 + 1360u;
            b.WriteU32(t, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, t, c.S3);
            t = c.S0 + 8u;
            b.WriteU16(t, (ushort)(c.S4 & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, t, c.S4);
            c.RA = 0x80068870u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AILife_RCSetSpeeds__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            t = c.S0 + 8u;
            // Reading the halfword back sign-extends it. For example, an A1 of 0x0001FFFF is
            // stored as 0xFFFF and comes back as 0xFFFFFFFF (-1). The Newton call then gets the
            // car, this value, the zeroed local at SP+32, and the word at car+1364; car+1380 is
            // zeroed before the call.
            c.A1 = (uint)(short)b.ReadU16(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, t, c.A1);
            t = c.S0 + 1364u;
            c.A3 = b.ReadU32(t);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, t, c.A3);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            t = c.S0 + 1380u;
            b.WriteU32(t, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t, 0u);
            c.RA = 0x80068888u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi(c, m);
            prev = c.S0;
            // Sets up the matrix copy: the destination is car+240, the source is the fifth
            // argument, and the loop ends when the source reaches source+32.
            c.V1 = c.S0 + 240u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 240, c.V1, prev);
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            prev = c.S2;
            c.A0 = c.S2 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 32, c.A0, prev);
            // Copies the three words at the A3 pointer into car+160..171.
            c.T0 = b.ReadU32(c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S5, c.T0);
            c.T1 = b.ReadU32(c.S5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S5 + 4u, c.T1);
            c.T2 = b.ReadU32(c.S5 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S5 + 8u, c.T2);
            t = c.S0 + 160u;
            b.WriteU32(t, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, t, c.T0);
            t = c.S0 + 164u;
            b.WriteU32(t, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, t, c.T1);
            t = c.S0 + 168u;
            b.WriteU32(t, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, t, c.T2);
            // Moves 16 bytes per pass, and Interrupts.Poll runs on each pass. The source starts at
            // S2 and S2+16, so the loop breaks after exactly two passes, leaving car+240..271
            // filled.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                c.T1 = b.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12u, c.T3);
                b.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                b.WriteU32(c.V1 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 4u, c.T1);
                b.WriteU32(c.V1 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 8u, c.T2);
                b.WriteU32(c.V1 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 12u, c.T3);
                prev = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                if (c.V0 == c.A0) break;
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            }
            // The destination is not advanced on the exit pass, so 16 is added here to reach
            // car+272. The ninth word, from S2+32, is then copied there, for 36 bytes in all.
            prev = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            c.T0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            b.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
            prev = c.S0;
            // The same 36-byte block is copied a second time, into car+452..487, using the same
            // two-pass loop and the same trailing word.
            c.V1 = c.S0 + 452u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 452, c.V1, prev);
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            prev = c.V0;
            c.A0 = c.V0 + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 32, c.A0, prev);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                c.T1 = b.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
                c.T2 = b.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
                c.T3 = b.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12u, c.T3);
                b.WriteU32(c.V1, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
                b.WriteU32(c.V1 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.V1 + 4u, c.T1);
                b.WriteU32(c.V1 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1 + 8u, c.T2);
                b.WriteU32(c.V1 + 12u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 12u, c.T3);
                prev = c.V0;
                c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, prev);
                if (c.V0 == c.A0) break;
                prev = c.V1;
                c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            }
            prev = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.T0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
            b.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.V1, c.T0);
            // Copies the 12-byte local at SP+16, cleared by the first memset, into car+172..183,
            // and then zeroes car+192.
            c.T0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 16u, c.T0);
            c.T1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.SP + 20u, c.T1);
            c.T2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 24u, c.T2);
            t = c.S0 + 172u;
            b.WriteU32(t, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, t, c.T0);
            t = c.S0 + 176u;
            b.WriteU32(t, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, t, c.T1);
            t = c.S0 + 180u;
            b.WriteU32(t, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, t, c.T2);
            t = c.S0 + 192u;
            b.WriteU32(t, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, t, 0u);
            c.RA = 0x8006894Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // AIInit_ClearAICar runs only after all the position, matrix and speed fields above
            // have been written.
            AIInit_ClearAICar__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80068954u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The road-position result in V0 is stored in three fields: car+1816, car+1368 and
            // car+1396.
            Cars_CalculateRoadPosition__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            t = c.S0 + 1816u;
            b.WriteU32(t, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t, c.V0);
            t = c.S0 + 1368u;
            b.WriteU32(t, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t, c.V0);
            t = c.S0 + 1396u;
            b.WriteU32(t, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t, c.V0);
            c.RA = 0x80068968u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The road-span result is stored at car+620.
            Cars_CalculateRoadSpan__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            t = c.S0 + 620u;
            b.WriteU32(t, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, t, c.V0);
            c.RA = 0x80068974u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Lane info and then the desired lateral position are computed last, after the road
            // position and span fields are in place.
            AIWorld_CalculateLaneInfo__FP8Car_tObj(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8006897Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AILife_RCPickDesiredLatPosition__FP8Car_tObj(c, m);
            // Restores RA and S0..S5 from the frame and pops the 80 bytes, so the caller gets back
            // the registers it had on entry.
            c.RA = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S5 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 68u, c.S5);
            c.S4 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 64u, c.S4);
            c.S3 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
            c.S2 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
            c.S1 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, prev);
        }
    }
}
