/*
 * Builds one 40-byte drawing record from a shape-table entry and an on-screen position, then links
 * it into a list. It runs on a CpuContext and PSMemory, with arguments arriving in registers and
 * stack slots by the MIPS calling convention. It carves the entry's packed word into two signed
 * 12-bit fields. From these it derives source offsets and a mode halfword. It takes the next
 * record from a cursor at 0x1F800004 and splices it in front of the list head found through
 * 0x1F800000. Then it fills four corner points, the colour bytes and the shapetoclutid result into
 * that record.
 */
namespace Recompiled
{
#pragma warning disable CS8981
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using static RecompOne.Runtime.Pgxp.Pgxp;
    using static RecompOne.Runtime.Pgxp.PgxpCpu;

    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments: A1 points to the shape entry, A2 and A3 are the base x and y, and the
        /// caller's stack slots 16, 20 and 24 (here SP+80, 84, 88) hold the width, the height and a
        /// halfword shade. Every register write is mirrored into the Pgxp tracker when CpuTracking
        /// is on, and byte loads and stores only invalidate tracking.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawIcon__14tScreenMemcardP8shapetbliiiis_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            var _origSp = c.SP;
            // Opens a 64-byte frame; SP+16 is a scratch slot and SP+24..SP+60 hold the saved
            // registers, which are restored from the same offsets at the end.
            c.SP = c.SP - 64; if (CpuTracking) { Addi(29, 29, unchecked((short)-64), c.SP, _origSp); }

            // The entry pointer is copied to T0 because A1 is reused for the list head below.
            c.T0 = c.A1; if (CpuTracking) { Move(8, 5, c.T0); }

            mem.WriteU32(c.SP + 44, c.S5); if (CpuTracking) { Sw(21, c.SP + 44, c.S5); }
            c.S5 = c.A2; if (CpuTracking) { Move(21, 6, c.S5); }

            mem.WriteU32(c.SP + 52, c.S7); if (CpuTracking) { Sw(23, c.SP + 52, c.S7); }
            c.S7 = c.A3; if (CpuTracking) { Move(23, 7, c.S7); }

            c.V1 = 4 + 0; if (CpuTracking) { Const(3, c.V1); }

            mem.WriteU32(c.SP + 60, c.RA); if (CpuTracking) { Sw(31, c.SP + 60, c.RA); }

            mem.WriteU32(c.SP + 56, c.FP); if (CpuTracking) { Sw(30, c.SP + 56, c.FP); }

            mem.WriteU32(c.SP + 48, c.S6); if (CpuTracking) { Sw(22, c.SP + 48, c.S6); }
            mem.WriteU32(c.SP + 40, c.S4); if (CpuTracking) { Sw(20, c.SP + 40, c.S4); }
            mem.WriteU32(c.SP + 36, c.S3); if (CpuTracking) { Sw(19, c.SP + 36, c.S3); }
            mem.WriteU32(c.SP + 32, c.S2); if (CpuTracking) { Sw(18, c.SP + 32, c.S2); }
            mem.WriteU32(c.SP + 28, c.S1); if (CpuTracking) { Sw(17, c.SP + 28, c.S1); }
            mem.WriteU32(c.SP + 24, c.S0); if (CpuTracking) { Sw(16, c.SP + 24, c.S0); }
            // The word at entry+12 packs two 12-bit fields, the byte at entry+0 feeds the mode
            // bits, and the signed halfwords at +4 and +6 are the source width (FP) and height
            // (T2).
            c.V0 = mem.ReadU32(c.T0 + 12); if (CpuTracking) { Lw(2, c.T0 + 12, c.V0); }
            c.T1 = mem.ReadU16(c.SP + 88); if (CpuTracking) { Lh(9, c.SP + 88, c.T1); }
            c.S6 = mem.ReadU8(c.T0); if (CpuTracking) { Invalidate(22); }
            c.FP = (uint)(short)mem.ReadU16(c.T0 + 4); if (CpuTracking) { Lh(30, c.T0 + 4, c.FP); }
            c.T2 = (uint)(short)mem.ReadU16(c.T0 + 6); if (CpuTracking) { Lh(10, c.T0 + 6, c.T2); }
            var _e0 = c.V0; c.S1 = c.V0 << 4; if (CpuTracking) { Sll(17, 2, 4, c.S1, _e0); }
            // Shifting left 4 then arithmetic right 20 extracts bits 16..27 as a signed value, so
            // 0x0FFF0000 gives S1 = -1.
            var _e1 = c.S1; c.S1 = (uint)((int)c.S1 >> 20); if (CpuTracking) { Sra(17, 17, 20, c.S1, _e1); }
            c.A0 = c.S1; if (CpuTracking) { Move(4, 17, c.A0); }
            var _e2 = c.V0; c.V0 = c.V0 << 20; if (CpuTracking) { Sll(2, 2, 20, c.V0, _e2); }
            // The same shift pair on bits 0..11 gives S4; for example a low field of 0x1C5 gives
            // S4 = 453.
            var _e3 = c.V0; c.V0 = (uint)((int)c.V0 >> 20); if (CpuTracking) { Sra(2, 2, 20, c.V0, _e3); }
            c.S4 = c.V0; if (CpuTracking) { Move(20, 2, c.S4); }
            var _e4 = c.S4; c.V0 = c.S4 & 0x3F; if (CpuTracking) { Andi(2, 20, unchecked((ushort)0x3F), c.V0, _e4); }
            {
                var _t = c.V0; var _s = (int)(c.V1 & 0x1F); var _res = _t << _s;
                if (CpuTracking) { Sll(2, 2, _s, _res, _t); }
                c.V0 = _res;
            }
            // S3 = ((S4 & 0x3F) << 4) / 4, i.e. (S4 & 0x3F) * 4; with S4 = 453, 453 & 63 = 5, so
            // 80 / 4 = 20.
            if (c.V1 != 0) { if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); } } if (CpuTracking) { Div(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
            if (c.V1 == 0)
            {
                Bios.Break(c, m);
            }
            c.At = 0 + unchecked(0xFFFFFFFFu); if (CpuTracking) { Const(1, c.At); }
            if (c.V1 != c.At)
            {
                c.At = unchecked(0x80000000u); if (CpuTracking) { Lui(1, c.At); }
            }
            else
            {
                c.At = unchecked(0x80000000u); if (CpuTracking) { Lui(1, c.At); }
                if (c.V0 == c.At)
                {
                    Bios.Break(c, m);
                }
            }
            // S3 is the horizontal source offset written to the record's bytes +12, +20, +28 and
            // +36.
            c.S3 = c.LO; if (CpuTracking) { Mflo(19, c.S3, c.LO); }
            // Adding 255 before the arithmetic shift makes the division by 256 round toward zero
            // for negative S1. The net effect is that S2 is the remainder keeping S1's sign: S1 =
            // 300 gives 44, and S1 = -10 gives A0 = 245, quotient 0, S2 = -10.
            if ((int)c.S1 >= 0)
            {
                mem.WriteU32(c.SP + 16, c.T2); if (CpuTracking) { Sw(10, c.SP + 16, c.T2); }
            }
            else
            {
                mem.WriteU32(c.SP + 16, c.T2); if (CpuTracking) { Sw(10, c.SP + 16, c.T2); }
                var _td = c.S1; c.A0 = c.S1 + 255; if (CpuTracking) { Addi(4, 17, unchecked((short)255), c.A0, _td); }
            }
            var _e5 = c.A0; c.S2 = (uint)((int)c.A0 >> 8); if (CpuTracking) { Sra(18, 4, 8, c.S2, _e5); }
            var _e6 = c.S2; c.V0 = c.S2 << 8; if (CpuTracking) { Sll(2, 18, 8, c.V0, _e6); }
            {
                var _lhs = c.S1; var _rhs = c.V0; c.S2 = unchecked(_lhs - _rhs); if (CpuTracking) { Sub(18, 17, 2, c.S2, _lhs, _rhs); }
            }
            c.A3 = unchecked(0x1F800000u); if (CpuTracking) { Lui(7, c.A3); }
            {
                var _t0a = c.A3; c.A3 = c.A3 | 0x4u; if (CpuTracking) { Ori(7, 7, unchecked((ushort)0x4), c.A3, _t0a); }
            }
            c.A0 = unchecked(0xFF0000u); if (CpuTracking) { Lui(4, c.A0); }
            {
                var _t5 = c.A0; c.A0 = c.A0 | 0xFFFFu; if (CpuTracking) { Ori(4, 4, unchecked((ushort)0xFFFF), c.A0, _t5); }
            }
            c.A2 = unchecked(0xFF000000u); if (CpuTracking) { Lui(6, c.A2); }
            // S0 is the next free record, taken from the cursor word at 0x1F800004, and A1 is the
            // pointer stored at 0x1F800000, which addresses the list head word.
            c.S0 = mem.ReadU32(c.A3); if (CpuTracking) { Lw(16, c.A3, c.S0); }
            c.A1 = unchecked(0x1F800000u); if (CpuTracking) { Lui(5, c.A1); }
            c.A1 = mem.ReadU32(c.A1); if (CpuTracking) { Lw(5, c.A1, c.A1); }
            c.V1 = mem.ReadU32(c.S0); if (CpuTracking) { Lw(3, c.S0, c.V1); }
            c.V0 = mem.ReadU32(c.A1); if (CpuTracking) { Lw(2, c.A1, c.V0); }
            {
                // The record's first word keeps its top byte and takes the head's low 24 bits, so
                // the new record links to whatever the head pointed to.
                var _t0 = c.V1; var _t1 = c.A2; c.V1 = _t0 & _t1; if (CpuTracking) { Bitwise(3, 3, 6, c.V1, _t0, _t1); }
            }
            {
                var _t4 = c.V0; var _t5 = c.A0; c.V0 = _t4 & _t5; if (CpuTracking) { Bitwise(2, 2, 4, c.V0, _t4, _t5); }
            }
            {
                var _t6 = c.V1; var _t7 = c.V0; c.V1 = _t6 | _t7; if (CpuTracking) { Bitwise(3, 3, 2, c.V1, _t6, _t7); }
            }
            mem.WriteU32(c.S0, c.V1); if (CpuTracking) { Sw(3, c.S0, c.V1); }
            // The cursor advances by 40 bytes, the size of one record, so the next call gets fresh
            // memory.
            var _t9 = c.S0; c.V1 = c.S0 + 40; if (CpuTracking) { Addi(3, 16, unchecked((short)40), c.V1, _t9); }
            c.V0 = mem.ReadU32(c.A1); if (CpuTracking) { Lw(2, c.A1, c.V0); }
            {
                // The head keeps its top byte and now holds S0's low 24 bits, placing the new
                // record at the front of the list.
                var _tb = c.S0; var _tc = c.A0; c.A0 = _tb & _tc; if (CpuTracking) { Bitwise(4, 16, 4, c.A0, _tb, _tc); }
            }
            mem.WriteU32(c.A3, c.V1); if (CpuTracking) { Sw(3, c.A3, c.V1); }
            {
                var _tf = c.V0; var _t10 = c.A2; c.V0 = _tf & _t10; if (CpuTracking) { Bitwise(2, 2, 6, c.V0, _tf, _t10); }
            }
            {
                var _t11 = c.V0; var _t12 = c.A0; c.V0 = _t11 | _t12; if (CpuTracking) { Bitwise(2, 2, 4, c.V0, _t11, _t12); }
            }
            mem.WriteU32(c.A1, c.V0); if (CpuTracking) { Sw(2, c.A1, c.V0); }
            // Bytes +7 and +3 are set to the fixed values 46 and 9.
            c.V0 = 46 + 0; if (CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.S0 + 7, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 7, c.V0); }
            c.V0 = 9 + 0; if (CpuTracking) { Const(2, c.V0); }
            mem.WriteU8(c.S0 + 3, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 3, c.V0); }
            c.V0 = 4294967168u; if (CpuTracking) { Const(2, c.V0); }
            {
                // The shade byte is the low byte of 0xFFFFFF80 - T1, i.e. 128 - T1 mod 256. T1 = 0
                // gives 0x80 and T1 = 16 gives 0x70, and the same value is written to all three
                // bytes +4..+6.
                var _t13 = c.V0; var _t14 = c.T1; c.V0 = unchecked(_t13 - _t14); if (CpuTracking) { Sub(2, 2, 9, c.V0, _t13, _t14); }
            }
            c.A0 = c.T0; if (CpuTracking) { Move(4, 8, c.A0); }
            mem.WriteU8(c.S0 + 4, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 4, c.V0); }
            mem.WriteU8(c.S0 + 5, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 5, c.V0); }
            mem.WriteU8(c.S0 + 6, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 6, c.V0); }
            c.RA = 2147772512u; if (CpuTracking) { Const(31, c.RA); }
            // shapetoclutid receives the entry pointer in A0. Its result is stored at +14, and
            // S0..S6 and FP survive the call because they are callee-saved.
            nfs4_nfs4.shapetoclutid(c, m);
            {
                // Builds the halfword at +22 as ((S6 & 3) << 7) | ((S1 & 0x100) >> 4) | ((S4 &
                // 0x3FF) >> 6) | ((S1 & 0x200) << 2). For example, S6 = 1, S1 = 0x100 and S4 =
                // 0x1C0 give 128 | 16 | 7 = 151.
                var _tw = c.S6; c.V1 = _tw & 3u; if (CpuTracking) { Andi(3, 22, unchecked((ushort)0x3), c.V1, _tw); }
            }
            {
                var _ty = c.V1; var _ta = 7; c.V1 = _ty << _ta; if (CpuTracking) { Sll(3, 3, 7, c.V1, _ty); }
            }
            mem.WriteU16(c.S0 + 14, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 14, c.V0); }
            {
                var _tc3 = c.S1; c.V0 = _tc3 & 256u; if (CpuTracking) { Andi(2, 17, unchecked((ushort)0x100), c.V0, _tc3); }
            }
            {
                var _te3 = c.V0; var _ta = 4; c.V0 = (uint)((int)_te3 >> _ta); if (CpuTracking) { Sra(2, 2, 4, c.V0, _te3); }
            }
            {
                var _tf3 = c.V1; var _t103 = c.V0; c.V1 = _tf3 | _t103; if (CpuTracking) { Bitwise(3, 3, 2, c.V1, _tf3, _t103); }
            }
            {
                var _t113 = c.S4; c.V0 = _t113 & 1023u; if (CpuTracking) { Andi(2, 20, unchecked((ushort)0x3FF), c.V0, _t113); }
            }
            {
                var _t133 = c.V0; var _t143 = 6; c.V0 = (uint)((int)_t133 >> _t143); if (CpuTracking) { Sra(2, 2, 6, c.V0, _t133); }
            }
            {
                var _t153 = c.V1; var _t163 = c.V0; c.V1 = _t153 | _t163; if (CpuTracking) { Bitwise(3, 3, 2, c.V1, _t153, _t163); }
            }
            {
                var _t173 = c.S1; c.V0 = _t173 & 512u; if (CpuTracking) { Andi(2, 17, unchecked((ushort)0x200), c.V0, _t173); }
            }
            {
                var _t193 = c.V0; var _ta = 2; c.V0 = _t193 << _ta; if (CpuTracking) { Sll(2, 2, 2, c.V0, _t193); }
            }
            {
                var _t1a3 = c.V1; var _t1b3 = c.V0; c.V1 = _t1a3 | _t1b3; if (CpuTracking) { Bitwise(3, 3, 2, c.V1, _t1a3, _t1b3); }
            }
            mem.WriteU16(c.S0 + 22, (ushort)c.V1); if (CpuTracking) { Sh(3, c.S0 + 22, c.V1); }
            {
                var _t1c3 = c.S3; var _t1d3 = c.FP; c.V1 = unchecked(_t1c3 + _t1d3); if (CpuTracking) { Add(3, 19, 30, c.V1, _t1c3, _t1d3); }
            }
            // The four source byte pairs are (S3, S2), (S3+FP, S2), (S3, S2+T2) and (S3+FP,
            // S2+T2). Each is truncated to 8 bits, so sums above 255 wrap.
            mem.WriteU8(c.S0 + 12, (byte)c.S3); if (CpuTracking) { InvalidateMem(c.S0 + 12, c.S3); }
            mem.WriteU8(c.S0 + 13, (byte)c.S2); if (CpuTracking) { InvalidateMem(c.S0 + 13, c.S2); }
            mem.WriteU8(c.S0 + 20, (byte)c.V1); if (CpuTracking) { InvalidateMem(c.S0 + 20, c.V1); }
            mem.WriteU8(c.S0 + 21, (byte)c.S2); if (CpuTracking) { InvalidateMem(c.S0 + 21, c.S2); }
            mem.WriteU8(c.S0 + 28, (byte)c.S3); if (CpuTracking) { InvalidateMem(c.S0 + 28, c.S3); }
            c.T2 = mem.ReadU32(c.SP + 16); if (CpuTracking) { Lw(10, c.SP + 16, c.T2); }
            {
                var _t213 = c.S2; var _t223 = c.T2; c.V0 = unchecked(_t213 + _t223); if (CpuTracking) { Add(2, 18, 10, c.V0, _t213, _t223); }
            }
            mem.WriteU8(c.S0 + 29, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 29, c.V0); }
            mem.WriteU8(c.S0 + 36, (byte)c.V1); if (CpuTracking) { InvalidateMem(c.S0 + 36, c.V1); }
            mem.WriteU8(c.S0 + 37, (byte)c.V0); if (CpuTracking) { InvalidateMem(c.S0 + 37, c.V0); }
            // Screen corners follow the same order at +8/+10, +16/+18, +24/+26 and +32/+34: (x,
            // y), (x+w, y), (x, y+h), (x+w, y+h). Each is stored as a 16-bit halfword.
            mem.WriteU16(c.S0 + 8, (ushort)c.S5); if (CpuTracking) { Sh(21, c.S0 + 8, c.S5); }
            mem.WriteU16(c.S0 + 10, (ushort)c.S7); if (CpuTracking) { Sh(23, c.S0 + 10, c.S7); }
            c.V1 = mem.ReadU32(c.SP + 80); if (CpuTracking) { Lw(3, c.SP + 80, c.V1); }
            mem.WriteU16(c.S0 + 18, (ushort)c.S7); if (CpuTracking) { Sh(23, c.S0 + 18, c.S7); }
            mem.WriteU16(c.S0 + 24, (ushort)c.S5); if (CpuTracking) { Sh(21, c.S0 + 24, c.S5); }
            {
                // V1 = x + width from the fifth argument, shared by the second and fourth corners.
                var _t233 = c.S5; var _t243 = c.V1; c.V1 = unchecked(_t233 + _t243); if (CpuTracking) { Add(3, 21, 3, c.V1, _t233, _t243); }
            }
            mem.WriteU16(c.S0 + 16, (ushort)c.V1); if (CpuTracking) { Sh(3, c.S0 + 16, c.V1); }
            c.V0 = mem.ReadU32(c.SP + 84); if (CpuTracking) { Lw(2, c.SP + 84, c.V0); }
            mem.WriteU16(c.S0 + 32, (ushort)c.V1); if (CpuTracking) { Sh(3, c.S0 + 32, c.V1); }
            {
                // V0 = y + height from the sixth argument, shared by the third and fourth corners.
                var _t253 = c.S7; var _t263 = c.V0; c.V0 = unchecked(_t253 + _t263); if (CpuTracking) { Add(2, 23, 2, c.V0, _t253, _t263); }
            }
            mem.WriteU16(c.S0 + 26, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 26, c.V0); }
            mem.WriteU16(c.S0 + 34, (ushort)c.V0); if (CpuTracking) { Sh(2, c.S0 + 34, c.V0); }
            // Callee-saved registers and RA are reloaded from the slots filled on entry, and the
            // frame is popped, so the caller sees them unchanged.
            c.RA = mem.ReadU32(c.SP + 60); if (CpuTracking) { Lw(31, c.SP + 60, c.RA); }
            c.FP = mem.ReadU32(c.SP + 56); if (CpuTracking) { Lw(30, c.SP + 56, c.FP); }
            c.S7 = mem.ReadU32(c.SP + 52); if (CpuTracking) { Lw(23, c.SP + 52, c.S7); }
            c.S6 = mem.ReadU32(c.SP + 48); if (CpuTracking) { Lw(22, c.SP + 48, c.S6); }
            c.S5 = mem.ReadU32(c.SP + 44); if (CpuTracking) { Lw(21, c.SP + 44, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 40); if (CpuTracking) { Lw(20, c.SP + 40, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 36); if (CpuTracking) { Lw(19, c.SP + 36, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 32); if (CpuTracking) { Lw(18, c.SP + 32, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 28); if (CpuTracking) { Lw(17, c.SP + 28, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 24); if (CpuTracking) { Lw(16, c.SP + 24, c.S0); }
            {
                var _origSp2 = c.SP;
                c.SP = c.SP + 64; if (CpuTracking) { Addi(29, 29, unchecked((short)64), c.SP, _origSp2); }
            }
        }

    }
}
