/*
 * Routines here read per-position world data from emulated PlayStation memory, taking their
 * argument pointer in A0 and leaving their result in V0 of the shared CpuContext. The quad-light
 * routine returns the constant 0x7F7F7F unless byte 119 of the position record equals 2. In that
 * case it averages the first three bytes of four 4-byte words, which it reaches through a chain of
 * global tables. The tunnel-flag routine returns 1 or 0, using flag bits in a 32-byte record and a
 * nibble behind a pointer. The public entry points check __HookSlots first, so an installed hook
 * replaces the _Orig body outright, and every step is mirrored to the PGXP tracker, by MIPS
 * register number, only while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Computes a packed three-byte value for the position record at A0 and returns it in V0,
        /// using a 40-byte stack frame as scratch space for four words.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_QuadLight__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any other IMemory; the
            // concrete type is needed for the unaligned word-left/right helpers used below.
            var b = (PSMemory)m;
            // L_00122f08:
            c.V1 = (uint)(int)(sbyte)b.ReadU8((c.A0 + 119));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                // L_00122f2c:
                uint __tv_9 = c.SP;
                // The frame is reserved and released even on this early path, so SP is left
                // unchanged on return.
                c.SP = (uint)(c.SP - 40);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __tv_9);
                // L_00122f30:
                c.V0 = 8323072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint __tv_15 = c.V0;
                // 0x7F0000 | 0x7F7F gives 0x7F7F7F, the value returned whenever byte 119 is not 2.
                c.V0 = c.V0 | 32639u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32639, c.V0, __tv_15);
                // L_00122f38:
                uint __tv_16 = c.SP;
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __tv_16);
                return;
            }
            // L_00122f4c:
            uint __tv_10 = c.SP;
            c.SP = (uint)(c.SP - 40);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, __tv_10);
            c.V0 = b.ReadU32((c.A0 + 124));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 124, c.V0);
            // This signed halfword is added to both bytes to form two entry indices, e.g. bytes 5
            // and 6 with a halfword of 10 give indices 15 and 16.
            c.A2 = (uint)(int)(short)b.ReadU16((c.A0 + 2));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.A0 + 2, c.A2);
            c.A0 = b.ReadU8((c.A0 + 117));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = b.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A1 = b.ReadU8((c.V0 + 1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            uint __tv_22 = c.A0;
            // Shifting by 3 and subtracting gives ×7, and the shift by 4 gives ×16, so the byte at
            // offset 117 is scaled by 112; e.g. 3 gives 24, then 21, then 336.
            c.V0 = c.A0 << (int)(uint)3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, __tv_22);
            // L_00122f98:
            uint __tv_23 = c.V0;
            uint __tv_24 = c.A0;
            c.V0 = (uint)(__tv_23 - __tv_24);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __tv_23, __tv_24);
            uint __tv_25 = c.V0;
            c.V0 = c.V0 << (int)(uint)4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __tv_25);
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Base of an array of 112-byte records; the scaled index from offset 117 selects one
            // of them.
            c.A0 = b.ReadU32((c.A0 - 6244));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6244, c.A0);
            uint __tv_28 = c.V1;
            uint __tv_29 = c.A2;
            c.V1 = (uint)(__tv_28 + __tv_29);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, __tv_28, __tv_29);
            uint __tv_30 = c.V0;
            uint __tv_31 = c.A0;
            c.V0 = (uint)(__tv_30 + __tv_31);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tv_30, __tv_31);
            uint __tv_32 = c.A1;
            uint __tv_33 = c.A2;
            c.A1 = (uint)(__tv_32 + __tv_33);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 6, c.A1, __tv_32, __tv_33);
            uint __tv_34 = c.V1;
            // Both indices are scaled by 8, so the entries are 8 bytes wide; index 15 becomes
            // offset 120.
            c.V1 = c.V1 << (int)(uint)3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, __tv_34);
            uint __tv_35 = c.A1;
            c.A1 = c.A1 << (int)(uint)3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, __tv_35);
            c.V0 = b.ReadU32((c.V0 + 108));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 108, c.V0);
            c.A2 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // Base of a table of 4-byte words; every one of the four reads below is offset from
            // this base, which is reloaded each time because the registers holding it are reused.
            c.A2 = b.ReadU32((c.A2 - 9460));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9460, c.A2);
            uint __tv_38 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __tv_38);
            uint __tv_39 = c.V1;
            uint __tv_40 = c.V0;
            c.V1 = (uint)(__tv_39 + __tv_40);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tv_39, __tv_40);
            uint __tv_41 = c.A1;
            uint __tv_42 = c.V0;
            c.A1 = (uint)(__tv_41 + __tv_42);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __tv_41, __tv_42);
            c.A0 = (uint)(int)(short)b.ReadU16((c.V1 + 14));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 14, c.A0);
            c.V0 = b.ReadU16((c.V1 + 6));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 6, c.V0);
            c.V1 = b.ReadU16((c.A1 + 6));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 6, c.V1);
            c.A1 = b.ReadU16((c.A1 + 14));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A1 + 14, c.A1);
            uint __tv_50 = c.A0;
            // A0 was already sign-extended by the halfword load, so ×4 is enough; the other three
            // use shift left 16 and then arithmetic shift right 14, which sign-extends and
            // multiplies by 4 in one step, e.g. 0xFFFE gives -2 and then -8.
            c.A0 = c.A0 << (int)(uint)2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __tv_50);
            uint __tv_51 = c.A0;
            uint __tv_52 = c.A2;
            c.A0 = (uint)(__tv_51 + __tv_52);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 6, c.A0, __tv_51, __tv_52);
            uint __tv_53 = c.V0;
            c.V0 = c.V0 << (int)16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, __tv_53);
            uint __tv_54 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, __tv_54);
            uint __tv_55 = c.V1;
            c.V1 = c.V1 << (int)16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, __tv_55);
            // The left/right read pair assembles a 32-bit word whose address need not be 4-byte
            // aligned; A3 is passed in because each half merges into the register's existing
            // bytes, and together they replace all four.
            c.A3 = b.ReadWordLeft(c.A3, (c.A0 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            // The word is stored, again possibly unaligned, into the frame at SP+8..11; the other
            // three go to SP+16, SP+24 and SP+32, each 8 bytes apart.
            b.WriteWordLeft((c.SP + 11), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 11, c.A3);
            b.WriteWordRight((c.SP + 8), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 8, c.A3);
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = b.ReadU32((c.A0 - 9460));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 9460, c.A0);
            uint __tv_64 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, __tv_64);
            uint __tv_65 = c.V0;
            uint __tv_66 = c.A0;
            c.V0 = (uint)(__tv_65 + __tv_66);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tv_65, __tv_66);
            c.A3 = b.ReadWordLeft(c.A3, (c.V0 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            b.WriteWordLeft((c.SP + 19), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.A3);
            b.WriteWordRight((c.SP + 16), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.A3);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32((c.V0 - 9460));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460, c.V0);
            uint __tv_76 = c.A1;
            c.A1 = c.A1 << (int)16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, __tv_76);
            uint __tv_77 = c.V1;
            uint __tv_78 = c.V0;
            c.V1 = (uint)(__tv_77 + __tv_78);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tv_77, __tv_78);
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32((c.V0 - 9460));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9460, c.V0);
            uint __tv_83 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 14);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 14, c.A1, __tv_83);
            c.A3 = b.ReadWordLeft(c.A3, (c.V1 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            b.WriteWordLeft((c.SP + 27), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.A3);
            b.WriteWordRight((c.SP + 24), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.A3);
            uint __tv_87 = c.A1;
            uint __tv_88 = c.V0;
            c.A1 = (uint)(__tv_87 + __tv_88);
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __tv_87, __tv_88);
            c.A3 = b.ReadWordLeft(c.A3, (c.A1 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = b.ReadWordRight(c.A3, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            b.WriteWordLeft((c.SP + 35), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.A3);
            b.WriteWordRight((c.SP + 32), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.A3);
            // Byte 0 of each of the four stored words is summed and shifted right by 2, averaging
            // them; e.g. 10+20+30+40 = 100 gives 25, and the largest possible sum, 1020, still
            // gives 255.
            c.V0 = b.ReadU8((c.SP + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __tv_90 = c.V0;
            uint __tv_91 = c.V1;
            c.V0 = (uint)(__tv_90 + __tv_91);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tv_90, __tv_91);
            c.V1 = b.ReadU8((c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = b.ReadU8((c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint __tv_94 = c.V0;
            uint __tv_95 = c.V1;
            c.V0 = (uint)(__tv_94 + __tv_95);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tv_94, __tv_95);
            uint __tv_96 = c.V0;
            uint __tv_97 = c.A0;
            c.V0 = (uint)(__tv_96 + __tv_97);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tv_96, __tv_97);
            c.V1 = b.ReadU8((c.SP + 9));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = b.ReadU8((c.SP + 17));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint __tv_99 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __tv_99);
            // Only the low byte of the average is kept, as byte 0 of the result; bytes 1 and 2 are
            // averaged the same way into SP+1 and SP+2.
            b.WriteU8(c.SP, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP, c.V0);
            c.V0 = b.ReadU8((c.SP + 25));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __tv_100 = c.V1;
            uint __tv_101 = c.A0;
            c.V1 = (uint)(__tv_100 + __tv_101);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __tv_100, __tv_101);
            uint __tv_102 = c.V1;
            uint __tv_103 = c.V0;
            c.V1 = (uint)(__tv_102 + __tv_103);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __tv_102, __tv_103);
            c.A0 = b.ReadU8((c.SP + 33));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = b.ReadU8((c.SP + 10));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __tv_106 = c.V1;
            uint __tv_107 = c.A0;
            c.V1 = (uint)(__tv_106 + __tv_107);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __tv_106, __tv_107);
            c.A0 = b.ReadU8((c.SP + 18));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint __tv_109 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, __tv_109);
            b.WriteU8((c.SP + 1), (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1, c.V1);
            c.V1 = b.ReadU8((c.SP + 26));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __tv_110 = c.V0;
            uint __tv_111 = c.A0;
            c.V0 = (uint)(__tv_110 + __tv_111);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tv_110, __tv_111);
            c.A0 = b.ReadU8((c.SP + 34));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            uint __tv_112 = c.V0;
            uint __tv_113 = c.V1;
            c.V0 = (uint)(__tv_112 + __tv_113);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tv_112, __tv_113);
            uint __tv_114 = c.V0;
            uint __tv_115 = c.A0;
            c.V0 = (uint)(__tv_114 + __tv_115);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tv_114, __tv_115);
            uint __tv_116 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __tv_116);
            b.WriteU8((c.SP + 2), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 2, c.V0);
            // The result word is read back from SP, so bytes 0 to 2 hold the three averages; byte
            // 3 at SP+3 is not written by this routine and holds whatever the stack already held
            // there.
            c.V0 = b.ReadU32(c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP, c.V0);
            // L_00122f9c:
            uint __tv_119 = c.SP;
            // The frame is released only after the result has been read from it, because the read
            // depends on SP still pointing at the scratch area.
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, __tv_119);
            return;
        }

        /// <summary>
        /// Entry point for slot 623: an installed hook runs instead of the _Orig body, and it alone
        /// must set V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(623)]
        public static void BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[623];
            if (hook != null) { hook(c, m); return; }
            BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorldSm_TunnelFlagSm__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // L_001206c4:
            c.V0 = (uint)(int)(short)b.ReadU16(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            c.V1 = b.ReadU32((c.GP + 632));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 632, c.V1);
            uint __tv_1 = c.V0;
            c.V0 = c.V0 << (int)(uint)5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __tv_1);
            // L_001206cc:
            uint __tv_2 = c.V0;
            uint __tv_3 = c.V1;
            c.V0 = (uint)(__tv_2 + __tv_3);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __tv_2, __tv_3);
            c.V0 = b.ReadU8((c.V0 + 21));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __tv_4 = c.V0;
            c.V0 = c.V0 & 68u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 68, c.V0, __tv_4);
            // L_001206d4:
            if (c.V0 == 0u)
            // L_001206dc:
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The word at offset 120 is treated as a pointer, and its first byte's low nibble
                // decides the result.
                c.A0 = b.ReadU32((c.A0 + 120));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 + 120, c.A0);
                // L_001206ec:
                if (c.A0 != 0u)
                // L_001206f8:
                {
                    // Masking with 15 keeps values 0 to 15, so only a stored nibble of 8 leads to
                    // a result of 1.
                    c.V0 = b.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint __tv_6 = c.V0;
                    c.V0 = c.V0 & 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, __tv_6);
                }
                else
                // L_001206ec:
                {
                    // With a null pointer the value 14 is used, which is not 8, so the result is
                    // 0.
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // L_00120704:
                uint __tv_8 = c.V0;
                // The XOR with 8 yields zero only when V0 was 8; e.g. 9 gives 1 and 14 gives 6.
                c.V0 = c.V0 ^ 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 8, c.V0, __tv_8);
                // L_00120708:
                uint __tv_9 = c.V0;
                // An unsigned compare against 1 turns zero into 1 and any other value into 0, so
                // the routine returns 1 exactly when the nibble was 8.
                c.V0 = (c.V0 < 1u ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, __tv_9);
                return;
            }
            // L_00120710:
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

        /// <summary>
        /// Entry point for slot 624; it dispatches the same way as slot 623, running the installed
        /// hook if there is one and the _Orig body otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(624)]
        public static void NormalCache_AddEntry__FP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[624];
            if (hook != null) { hook(c, m); return; }
            NormalCache_AddEntry__FP12BWorldSm_Pos_Orig(c, m);
        }
    }
}
