// Replacement: the geometry transformation engine (coprocessor 2). It keeps the 32 data and 32
// control registers with their read-back rules and runs the operations the recompiled code
// issues (RTPS, RTPT, NCLIP, AVSZ3, AVSZ4, MVMVA, DPCS, DPCT, GPF, SQR) in the unit's own
// fixed-point arithmetic: 44-bit accumulators, saturation and the FLAG register.
//
// Register numbers are the instruction's 5-bit fields: Read/Write (MFC2, MTC2, LWC2, SWC2) take
// data registers 0..31, WriteControl/ReadControl (CTC2, CFC2) take control registers 0..31.
// An operation's sf argument is its shift: 12 when the instruction's sf bit is set, else 0.
using System;
using System.Numerics;

namespace RecompOne.Runtime
{
    public static class Gte
    {
        // Data registers as they read back; the 16-bit ones are kept already extended.
        static readonly uint[] data = new uint[32];
        // Control registers as they read back, except FLAG, kept in `flags`.
        static readonly uint[] ctrl = new uint[32];
        // FLAG bits 12..30; bit 31 is derived when read.
        static uint flags;

        // FLAG bit 31 is the OR of these error bits (30..23 and 18..13).
        const uint ErrorBits = 0x7F87E000;
        const int FlagSz3Otz = 18, FlagDivide = 17, FlagMac0Pos = 16, FlagMac0Neg = 15;
        const int FlagSx2 = 14, FlagSy2 = 13, FlagIr0 = 12;

        // Reciprocal seed table of the divider: entry i approximates 0x20000 / (i + 0x100) - 0x101.
        static readonly byte[] unr = BuildUnr();

        static byte[] BuildUnr()
        {
            var t = new byte[0x101];
            for (int i = 0; i < t.Length; i++)
                t[i] = (byte)Math.Max(0, (0x40000 / (i + 0x100) + 1) / 2 - 0x101);
            return t;
        }

        // ---- Registers ----

        public static uint Read(int reg)
        {
            int r = reg & 31;
            switch (r)
            {
                case 15: return data[14];           // SXYP reads as SXY2
                case 28: case 29: return Orgb();    // IRGB and ORGB both read the packed IR colour
                default: return data[r];
            }
        }

        public static void Write(int reg, uint value)
        {
            int r = reg & 31;
            switch (r)
            {
                case 1: case 3: case 5:             // VZ0..VZ2
                case 8: case 9: case 10: case 11:   // IR0..IR3
                    data[r] = (uint)(short)value;
                    break;
                case 7:                             // OTZ
                case 16: case 17: case 18: case 19: // SZ0..SZ3
                    data[r] = value & 0xFFFF;
                    break;
                case 15:                            // SXYP pushes the screen-XY FIFO
                    PushSxy(value);
                    break;
                case 28:                            // IRGB: 5-bit colours to IR1..IR3
                    data[9] = (value & 0x1F) << 7;
                    data[10] = ((value >> 5) & 0x1F) << 7;
                    data[11] = ((value >> 10) & 0x1F) << 7;
                    break;
                case 29: case 31:                   // ORGB and LZCR are read-only
                    break;
                case 30:                            // LZCS: LZCR counts its leading sign bits
                    data[30] = value;
                    data[31] = (uint)BitOperations.LeadingZeroCount((int)value < 0 ? ~value : value);
                    break;
                default:
                    data[r] = value;
                    break;
            }
        }

        public static void WriteControl(int reg, uint value)
        {
            int r = reg & 31;
            switch (r)
            {
                case 4: case 12: case 20:           // RT33, L33, LB3
                case 26: case 27:                   // H (reads back sign-extended), DQA
                case 29: case 30:                   // ZSF3, ZSF4
                    ctrl[r] = (uint)(short)value;
                    break;
                case 31:
                    flags = value & 0x7FFFF000;
                    break;
                default:
                    ctrl[r] = value;
                    break;
            }
        }

        public static uint ReadControl(int reg)
        {
            int r = reg & 31;
            if (r != 31) return ctrl[r];
            return flags | ((flags & ErrorBits) != 0 ? 0x80000000u : 0u);
        }

        // ---- Operations ----

        // flag is the instruction's lm bit (the callers name it so).
        public static void Rtps(int sf, bool flag = false)
        {
            Begin();
            Rtp(0, Shift(sf), flag, true);
        }

        public static void Rtpt(int sf, bool flag = false)
        {
            Begin();
            int sh = Shift(sf);
            Rtp(0, sh, flag, false);
            Rtp(1, sh, flag, false);
            Rtp(2, sh, flag, true);
        }

        public static void Nclip()
        {
            Begin();
            long x0 = (short)data[12], y0 = (short)(data[12] >> 16);
            long x1 = (short)data[13], y1 = (short)(data[13] >> 16);
            long x2 = (short)data[14], y2 = (short)(data[14] >> 16);
            Mac0(x0 * y1 + x1 * y2 + x2 * y0 - x0 * y2 - x1 * y0 - x2 * y1);
        }

        public static void Avsz3()
        {
            Begin();
            long v = Mac0((long)(int)ctrl[29] * (data[17] + data[18] + data[19]));
            data[7] = (uint)Sat(v >> 12, 0, 0xFFFF, FlagSz3Otz);
        }

        public static void Avsz4()
        {
            Begin();
            long v = Mac0((long)(int)ctrl[30] * (data[16] + data[17] + data[18] + data[19]));
            data[7] = (uint)Sat(v >> 12, 0, 0xFFFF, FlagSz3Otz);
        }

        // mx: 0 rotation, 1 light, 2 colour, 3 the garbage matrix. v: 0..2 V0..V2, 3 IR1..IR3.
        // cv: 0 TR, 1 BK, 2 FC (with its defect), 3 none.
        public static void MvmvaOp(int sf, bool lm, int mx, int v, int cv)
        {
            Begin();
            int sh = Shift(sf);
            Span<int> m = stackalloc int[9];
            mx &= 3; v &= 3; cv &= 3;
            if (mx == 3)
            {
                int red = (int)(data[6] & 0xFF);
                m[0] = -(red << 4); m[1] = red << 4; m[2] = Ir(0);
                m[3] = m[4] = m[5] = Elem(0, 2);    // RT13
                m[6] = m[7] = m[8] = Elem(0, 4);    // RT22
            }
            else
            {
                for (int k = 0; k < 9; k++) m[k] = Elem(mx * 8, k);
            }

            long vx, vy, vz;
            if (v == 3) { vx = Ir(1); vy = Ir(2); vz = Ir(3); }
            else { vx = Vx(v); vy = Vy(v); vz = Vz(v); }

            int tBase = cv == 0 ? 5 : cv == 1 ? 13 : 21;
            for (int i = 1; i <= 3; i++)
            {
                long t = cv == 3 ? 0 : (long)(int)ctrl[tBase + i - 1] << 12;
                int row = (i - 1) * 3;
                long acc;
                if (cv == 2)
                {
                    // The far-colour column is summed, flagged and saturated into IR flags, then
                    // dropped: only the second and third products reach the result.
                    long first = Mac(i, t + m[row] * vx);
                    SatIr(i, first >> sh, lm);
                    acc = Mac(i, Mac(i, m[row + 1] * vy) + m[row + 2] * vz);
                }
                else
                {
                    acc = Mac(i, Mac(i, Mac(i, t + m[row] * vx) + m[row + 1] * vy) + m[row + 2] * vz);
                }
                SetMacIr(i, acc >> sh, lm);
            }
        }

        public static void Dpcs(int sf, bool lm)
        {
            Begin();
            DepthCue(data[6], Shift(sf), lm);
        }

        public static void Dpct(int sf, bool lm)
        {
            Begin();
            int sh = Shift(sf);
            for (int n = 0; n < 3; n++) DepthCue(data[20], sh, lm);
        }

        public static void Gpf(int sf, bool lm)
        {
            Begin();
            int sh = Shift(sf);
            long ir0 = Ir(0);
            long m1 = Mac(1, ir0 * Ir(1)) >> sh;
            long m2 = Mac(2, ir0 * Ir(2)) >> sh;
            long m3 = Mac(3, ir0 * Ir(3)) >> sh;
            SetMacIr(1, m1, lm); SetMacIr(2, m2, lm); SetMacIr(3, m3, lm);
            PushColor(m1, m2, m3);
        }

        public static void Sqr(int sf, bool lm)
        {
            Begin();
            int sh = Shift(sf);
            for (int i = 1; i <= 3; i++)
            {
                long ir = Ir(i);
                SetMacIr(i, Mac(i, ir * ir) >> sh, lm);
            }
        }

        // ---- Arithmetic ----

        static void Begin() => flags = 0;

        static int Shift(int sf) => sf != 0 ? 12 : 0;

        // One perspective transformation of vertex v. The depth cue (MAC0, IR0) is done for the
        // last vertex only.
        static void Rtp(int v, int sh, bool lm, bool depth)
        {
            long vx = Vx(v), vy = Vy(v), vz = Vz(v);
            long m3 = 0;
            for (int i = 1; i <= 3; i++)
            {
                int row = (i - 1) * 3;
                long t = (long)(int)ctrl[4 + i] << 12;
                long acc = Mac(i, Mac(i, Mac(i, t + Elem(0, row) * vx) + Elem(0, row + 1) * vy) + Elem(0, row + 2) * vz);
                if (i < 3) { SetMacIr(i, acc >> sh, lm); continue; }
                m3 = acc;
                data[27] = (uint)(int)(acc >> sh);
                if (sh == 0)
                {
                    // Unshifted: IR3 is clamped from MAC3, but its flag follows MAC3 >> 12.
                    data[11] = (uint)(int)Math.Clamp(acc, lm ? 0 : -0x8000, 0x7FFF);
                    long z = acc >> 12;
                    if (z < -0x8000 || z > 0x7FFF) flags |= 1u << 22;
                }
                else
                {
                    data[11] = (uint)SatIr(3, acc >> sh, lm);
                }
            }

            // Screen Z is MAC3 brought to integer units whatever sf says.
            data[16] = data[17]; data[17] = data[18]; data[18] = data[19];
            data[19] = (uint)Sat(m3 >> 12, 0, 0xFFFF, FlagSz3Otz);

            long n = Divide(ctrl[26] & 0xFFFF, data[19]);
            long x = Mac0(n * Ir(1) + (int)ctrl[24]);
            long sx = Sat(x >> 16, -0x400, 0x3FF, FlagSx2);
            long y = Mac0(n * Ir(2) + (int)ctrl[25]);
            long sy = Sat(y >> 16, -0x400, 0x3FF, FlagSy2);
            PushSxy(((uint)sx & 0xFFFF) | ((uint)sy << 16));

            if (depth)
            {
                long d = Mac0(n * (int)ctrl[27] + (int)ctrl[28]);
                data[8] = (uint)Sat(d >> 12, 0, 0x1000, FlagIr0);
            }
        }

        // H / SZ3 as unsigned 16.16, by the unit's reciprocal method: a seed from the table, two
        // Newton-Raphson steps, then the product. Limited to 0x1FFFF; H >= 2*SZ3 overflows.
        static long Divide(uint h, uint sz3)
        {
            if (h >= sz3 * 2)
            {
                flags |= 1u << FlagDivide;
                return 0x1FFFF;
            }
            int z = BitOperations.LeadingZeroCount(sz3) - 16;
            ulong num = (ulong)h << z;
            uint d = sz3 << z;                          // 0x8000..0xFFFF
            uint u = unr[(d - 0x7FC0) >> 7] + 0x101u;   // 0x101..0x200
            d = (0x2000080u - d * u) >> 8;
            d = (0x80u + d * u) >> 8;                   // reciprocal, 0x10000..0x20000
            return (long)Math.Min(0x1FFFFul, (num * d + 0x8000) >> 16);
        }

        // Interpolates the colour rgb (bytes R, G, B) towards the far colour by IR0 and pushes it.
        static void DepthCue(uint rgb, int sh, bool lm)
        {
            long ir0 = Ir(0);
            Span<long> r = stackalloc long[3];
            for (int i = 1; i <= 3; i++)
            {
                long mac = (long)((rgb >> (8 * (i - 1))) & 0xFF) << 16;
                long fc = (long)(int)ctrl[20 + i] << 12;
                long step = SatIr(i, Mac(i, fc - mac) >> sh, false);
                r[i - 1] = Mac(i, step * ir0 + mac) >> sh;
                SetMacIr(i, r[i - 1], lm);
            }
            PushColor(r[0], r[1], r[2]);
        }

        // Checks a MAC1..3 partial sum against the 44-bit range, sets its flag and wraps it.
        static long Mac(int i, long v)
        {
            if (v > 0x7FFFFFFFFFFL) flags |= 1u << (31 - i);
            else if (v < -0x80000000000L) flags |= 1u << (28 - i);
            return (v << 20) >> 20;
        }

        // Checks a MAC0 result against the 32-bit range, sets its flag and stores it.
        static long Mac0(long v)
        {
            if (v > int.MaxValue) flags |= 1u << FlagMac0Pos;
            else if (v < int.MinValue) flags |= 1u << FlagMac0Neg;
            data[24] = (uint)(int)v;
            return v;
        }

        static void SetMacIr(int i, long shifted, bool lm)
        {
            data[24 + i] = (uint)(int)shifted;
            data[8 + i] = (uint)SatIr(i, shifted, lm);
        }

        static int SatIr(int i, long v, bool lm) => (int)Sat(v, lm ? 0 : -0x8000, 0x7FFF, 25 - i);

        static long Sat(long v, long min, long max, int bit)
        {
            if (v < min) { flags |= 1u << bit; return min; }
            if (v > max) { flags |= 1u << bit; return max; }
            return v;
        }

        // Pushes the colour FIFO with MAC1..3 / 16 saturated to 0..0xFF and RGBC's code byte.
        static void PushColor(long m1, long m2, long m3)
        {
            uint r = (uint)Sat(m1 >> 4, 0, 0xFF, 21);
            uint g = (uint)Sat(m2 >> 4, 0, 0xFF, 20);
            uint b = (uint)Sat(m3 >> 4, 0, 0xFF, 19);
            data[20] = data[21];
            data[21] = data[22];
            data[22] = r | (g << 8) | (b << 16) | (data[6] & 0xFF000000);
        }

        static void PushSxy(uint xy)
        {
            data[12] = data[13];
            data[13] = data[14];
            data[14] = xy;
        }

        static uint Orgb()
        {
            static uint Five(int ir) => (uint)Math.Clamp(ir >> 7, 0, 0x1F);
            return Five(Ir(1)) | (Five(Ir(2)) << 5) | (Five(Ir(3)) << 10);
        }

        static int Ir(int i) => (int)data[8 + i];
        static int Vx(int v) => (short)data[2 * v];
        static int Vy(int v) => (short)(data[2 * v] >> 16);
        static int Vz(int v) => (short)data[2 * v + 1];

        // Element k (row-major 0..8) of the matrix whose first control register is b (0, 8, 16).
        static int Elem(int b, int k)
        {
            uint w = ctrl[b + (k >> 1)];
            return (k & 1) == 0 ? (short)w : (short)(w >> 16);
        }
    }
}
