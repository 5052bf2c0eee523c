/*
 * Builds four corner vertices around a segment in the XZ plane and stores them as 16-bit vectors,
 * plus a hook dispatcher for another routine. The first method takes an output pointer in A0 and
 * three pointers in A1, A2 and A3 to signed 32-bit triples at offsets 0, 4 and 8. It turns the x
 * and z differences between the A1 and A2 triples into an angle with intatan. From that angle,
 * func_800F2618, intsin and fixedmult derive an X offset and a Z offset. Each end point is then
 * written shifted both ways by those offsets, relative to the A3 triple and divided by 1024. Both
 * methods pass data only through the shared CpuContext registers and guest memory, so callers must
 * load A0–A3 before calling.
 */
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Results go only to guest memory at the A0 pointer. On return, SP, RA and S0–S4 are back
        /// to their entry values, while V0, V1, A0 and A1 are left holding intermediate values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Sfx_ThickenXZ__FP7SVECTORP8coorddefN21_Orig(CpuContext c, IMemory m)
        {
            // The casts to (int) before each add, subtract and shift below make the guest
            // arithmetic signed. The unchecked casts back to uint keep 32-bit wraparound on
            // overflow.
            PSMemory w = (PSMemory)m;
            uint t09 = c.SP;
            // Adding 0xFFFFFFD8 with wraparound is SP minus 40, which reserves the frame. Each
            // following Pgxp.CpuTracking line replays the operation before it to the tracker,
            // using guest register numbers (29 is SP). The t-temporaries hold operand values from
            // before a register was overwritten.
            c.SP = unchecked((uint)(c.SP + 0xFFFFFFD8));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(short)-40), c.SP, t09); }
            // RA and the callee-saved S0–S4 are stored at SP+0x10..0x24 before S0–S4 are reused.
            // The same slots are read back at exit.
            w.WriteU32((uint)(c.SP + 0x1C), (uint)(c.S3));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 0x1C), (uint)(c.S3)); }
            // The arguments are moved into S registers so they survive the calls to intatan,
            // func_800F2618, intsin and fixedmult. S3 is the output, S0 the A1 triple, S4 the A2
            // triple and S2 the origin triple.
            c.S3 = (uint)(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, (uint)(c.S3)); }
            w.WriteU32((uint)(c.SP + 0x10), (uint)(c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 0x10), (uint)(c.S0)); }
            c.S0 = (uint)(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, (uint)(c.S0)); }
            w.WriteU32((uint)(c.SP + 0x20), (uint)(c.S4));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 0x20), (uint)(c.S4)); }
            c.S4 = (uint)(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 6, (uint)(c.S4)); }
            w.WriteU32((uint)(c.SP + 0x18), (uint)(c.S2));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 0x18), (uint)(c.S2)); }
            c.S2 = (uint)(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, (uint)(c.S2)); }
            w.WriteU32((uint)(c.SP + 0x24), (uint)(c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 0x24), (uint)(c.RA)); }
            w.WriteU32((uint)(c.SP + 0x14), (uint)(c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 0x14), (uint)(c.S1)); }
            // Only x (offset 0) and z (offset 8) of the two end points are read for the angle. The
            // y word at offset 4 takes no part in it.
            c.V1 = w.ReadU32(c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4, (uint)(c.V1)); }
            c.A0 = w.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, (uint)(c.A0)); }
            c.V0 = w.ReadU32((uint)(c.S4 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.S4 + 8), (uint)(c.V0)); }
            c.A1 = w.ReadU32((uint)(c.S0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.S0 + 8), (uint)(c.A1)); }
            uint t11 = c.V1;
            uint t12 = c.A0;
            // The intatan arguments are A2.x minus A1.x in A0 and A2.z minus A1.z in A1. For
            // example, end points with x 0 and 2048 and equal z give A0 = 2048 and A1 = 0.
            c.A0 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 3, 4, (uint)(c.A0), t11, t12); }
            uint t13 = c.V0;
            uint t14 = c.A1;
            c.A1 = unchecked((uint)((int)c.V0 - (int)c.A1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 2, 5, (uint)(c.A1), t13, t14); }
            // RA gets the guest return address that the call instruction would set. The host call
            // returns normally either way.
            c.RA = 2148392900u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (uint)(c.RA)); }
            intatan(c, m);
            // S1 holds the intatan angle across the next two calls, since A0 and V0 are reused.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, (uint)(c.S1)); }
            c.A0 = (uint)(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, (uint)(c.A0)); }
            c.RA = 2148392912u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (uint)(c.RA)); }
            // The angle goes in through A0. The V0 result is negated before scaling, so the X
            // offset has the opposite sign to it.
            func_800F2618(c, m);
            // Both fixedmult calls use 58982 as their first operand, so the X and Z offsets get
            // the same factor.
            c.A0 = 58982u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)0x0000E666), c.A0, 0u); }
            c.A1 = unchecked((uint)(0 - c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 2, (uint)(c.A1), 0, (uint)(c.V0)); }
            c.RA = 2148392924u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (uint)(c.RA)); }
            fixedmult(c, m);
            // The angle must be copied from S1 into A0 before S1 is overwritten on the next step.
            // Swapping the two would pass the X offset to intsin.
            c.A0 = (uint)(c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, (uint)(c.A0)); }
            // An arithmetic shift halves the value and keeps its sign, rounding toward negative
            // infinity; for example, -301 >> 1 = -151. S1 is the X offset from here on.
            c.S1 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 2, 1, (uint)(c.S1), c.V0); }
            c.RA = 2148392936u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (uint)(c.RA)); }
            intsin(c, m);
            c.A0 = 58982u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 0, unchecked((ushort)0x0000E666), c.A0, 0u); }
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, (uint)(c.A1)); }
            c.RA = 2148392948u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, (uint)(c.RA)); }
            // V0 now holds the Z offset before halving. It is halved below before its first use in
            // a z component.
            fixedmult(c, m);
            c.V1 = w.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, (uint)(c.V1)); }
            c.A0 = w.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, (uint)(c.A0)); }
            uint t4A = c.V1;
            uint t4B = c.S1;
            // The slot 1 x value is (A1.x + X offset − origin.x) >> 10. For A1.x = 5120, offset =
            // 1024 and origin.x = 1024, that is 5120 >> 10 = 5.
            c.V1 = unchecked((uint)((int)c.V1 + (int)c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, (uint)(c.V1), t4A, t4B); }
            uint t15 = c.V1;
            uint t16 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t15, t16); }
            uint t17 = c.V1;
            // Shifting right by 10 divides by 1024, rounding toward negative infinity; for
            // example, −1536 >> 10 = −2. Only the low 16 bits are stored, so results outside
            // −32768..32767 wrap.
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t17); }
            // Output vertices are 8 bytes apart, with x, y and z halfwords at +0, +2 and +4. This
            // write is slot 1 (bytes 8–13). The halfword at +6 of each slot is never written.
            w.WriteU16((uint)(c.S3 + 8), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 8), (uint)(c.V1)); }
            // The y components get no offset; only the origin's y is subtracted. Each vertex keeps
            // the height of its end point.
            c.V1 = w.ReadU32((uint)(c.S0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 4), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 4), (uint)(c.A0)); }
            uint t18 = c.V0;
            // V0 is halved here, after its last unhalved use and before the slot 1 z value, so V0
            // is the Z offset from here on.
            c.V0 = (uint)((int)c.V0 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, (uint)(c.V0), t18); }
            uint t19 = c.V1;
            uint t1A = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t19, t1A); }
            uint t1B = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t1B); }
            w.WriteU16((uint)(c.S3 + 10), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 10), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 8), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 8), (uint)(c.A0)); }
            uint t1C = c.V1;
            uint t1D = c.V0;
            // The slot 1 z value is (A1.z + Z offset − origin.z) >> 10, matching the x rule with
            // the other offset.
            c.V1 = unchecked((uint)((int)c.V1 + (int)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, (uint)(c.V1), t1C, t1D); }
            uint t1E = c.V1;
            uint t1F = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t1E, t1F); }
            uint t20 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t20); }
            w.WriteU16((uint)(c.S3 + 12), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 12), (uint)(c.V1)); }
            // Slot 2 (bytes 16–21) uses the A1 point again with both offsets subtracted, the
            // mirror of slot 1.
            c.V1 = w.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0, (uint)(c.V1)); }
            c.A0 = w.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, (uint)(c.A0)); }
            uint t21 = c.V1;
            uint t22 = c.S1;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, (uint)(c.V1), t21, t22); }
            uint t23 = c.V1;
            uint t24 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t23, t24); }
            uint t25 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t25); }
            w.WriteU16((uint)(c.S3 + 16), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 16), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 4), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 4), (uint)(c.A0)); }
            uint t26 = c.V1;
            uint t27 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t26, t27); }
            uint t28 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t28); }
            w.WriteU16((uint)(c.S3 + 18), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 18), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S0 + 8), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 8), (uint)(c.A0)); }
            uint t29 = c.V1;
            uint t2A = c.V0;
            // Subtracting V0 here keeps the Z offset's sign opposite to slot 1, just as the x
            // value subtracted S1.
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, (uint)(c.V1), t29, t2A); }
            uint t2B = c.V1;
            uint t2C = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t2B, t2C); }
            uint t2D = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t2D); }
            w.WriteU16((uint)(c.S3 + 20), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 20), (uint)(c.V1)); }
            // The A2 point is used in the same way. Slot 0 adds the offsets and slot 3 subtracts
            // them, so the writes land in slot order 1, 2, 0, 3.
            c.V1 = w.ReadU32(c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4, (uint)(c.V1)); }
            c.A0 = w.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, (uint)(c.A0)); }
            uint t2E = c.V1;
            uint t2F = c.S1;
            c.V1 = unchecked((uint)((int)c.V1 + (int)c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, (uint)(c.V1), t2E, t2F); }
            uint t30 = c.V1;
            uint t31 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t30, t31); }
            uint t32 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t32); }
            // Slot 0 starts at the output pointer itself, with x at +0, y at +2 and z at +4.
            w.WriteU16(c.S3, ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S3, (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S4 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S4 + 4), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 4), (uint)(c.A0)); }
            uint t33 = c.V1;
            uint t34 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t33, t34); }
            uint t35 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t35); }
            w.WriteU16((uint)(c.S3 + 2), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 2), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S4 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S4 + 8), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 8), (uint)(c.A0)); }
            uint t36 = c.V1;
            uint t37 = c.V0;
            c.V1 = unchecked((uint)((int)c.V1 + (int)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, (uint)(c.V1), t36, t37); }
            uint t38 = c.V1;
            uint t39 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t38, t39); }
            uint t3A = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t3A); }
            w.WriteU16((uint)(c.S3 + 4), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 4), (uint)(c.V1)); }
            // Slot 3 (bytes 24–29) mirrors slot 0 with both offsets subtracted. It is the last
            // write through S3, so S3 can be restored right after.
            c.V1 = w.ReadU32(c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4, (uint)(c.V1)); }
            c.A0 = w.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, (uint)(c.A0)); }
            uint t3B = c.V1;
            uint t3C = c.S1;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 17, (uint)(c.V1), t3B, t3C); }
            uint t3D = c.V1;
            uint t3E = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t3D, t3E); }
            uint t3F = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t3F); }
            w.WriteU16((uint)(c.S3 + 24), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 24), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S4 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S4 + 4), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 4), (uint)(c.A0)); }
            uint t40 = c.V1;
            uint t41 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t40, t41); }
            uint t42 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t42); }
            w.WriteU16((uint)(c.S3 + 26), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 26), (uint)(c.V1)); }
            c.V1 = w.ReadU32((uint)(c.S4 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.S4 + 8), (uint)(c.V1)); }
            c.A0 = w.ReadU32((uint)(c.S2 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S2 + 8), (uint)(c.A0)); }
            uint t43 = c.V1;
            uint t44 = c.V0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, (uint)(c.V1), t43, t44); }
            uint t45 = c.V1;
            uint t46 = c.A0;
            c.V1 = unchecked((uint)((int)c.V1 - (int)c.A0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 4, (uint)(c.V1), t45, t46); }
            uint t47 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 10, (uint)(c.V1), t47); }
            w.WriteU16((uint)(c.S3 + 28), ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 28), (uint)(c.V1)); }
            // RA and S0–S4 are read back from the slots saved at entry. This must happen after
            // every store through S3, because S3 is overwritten here.
            c.RA = w.ReadU32((uint)(c.SP + 36));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 36), (uint)(c.RA)); }
            c.S4 = w.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 32), (uint)(c.S4)); }
            c.S3 = w.ReadU32((uint)(c.SP + 28));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 28), (uint)(c.S3)); }
            c.S2 = w.ReadU32((uint)(c.SP + 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 24), (uint)(c.S2)); }
            c.S1 = w.ReadU32((uint)(c.SP + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S0 = w.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            uint t48 = c.SP;
            // Releasing the 40-byte frame returns SP to its entry value, matching the earlier
            // subtraction.
            c.SP = unchecked((uint)((int)c.SP + 40));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(short)40), c.SP, t48); }
        }

        /// <summary>
        /// The wrapper dispatches on slot 1594 of __HookSlots, the same index the attribute names.
        /// </summary>
        [HookSlot(1594)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Sfx_BuildFastDisolveFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMapT2(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so installing or clearing a delegate takes effect on
            // the next call.
            Action<CpuContext, IMemory> h = __HookSlots[1594];
            // A non-null delegate replaces the _Orig routine entirely. The return skips _Orig, so
            // the hook must do all the work the caller expects.
            if (h != null) { h(c, m); return; }
            // With no hook installed, the same context and memory are passed to _Orig unchanged.
            Sfx_BuildFastDisolveFacet__FP17Souffle_tISouffleP10sfxsouffleP12Draw_tPixMapT2_Orig(c, m);
        }
    }
}
