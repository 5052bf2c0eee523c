// Stand-in for the GPU's drawing (no renderer is rebuilt): DrawOTag walks the ordering table and
// DrawPrim takes its packet, and both only count what they were given; the drawing and display
// environments and the video mode are kept as set. Replacement for VRAM itself: LoadImage,
// StoreImage, MoveImage and ClearImage move pixels for real in a 1024x512 16-bit VRAM.
using System;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibGpu
    {
        public const int VramWidth = 1024, VramHeight = 512;

        /// <summary>VRAM, one 16-bit pixel per entry, row after row: pixel (x, y) is at y*1024 + x.</summary>
        public static readonly ushort[] Vram = new ushort[VramWidth * VramHeight];

        /// <summary>Ordering tables given to DrawOTag so far.</summary>
        public static long OTagsDrawn { get; private set; }
        /// <summary>Packets (links with a nonzero length) found in those tables, plus those given to DrawPrim.</summary>
        public static long PacketsDrawn { get; private set; }

        // The environments as the game last set them (the SDK's DRAWENV and DISPENV), the video mode
        // (0 NTSC, 1 PAL) and the last GP0 word the BIOS was asked to send.
        internal static readonly byte[] DrawEnv = new byte[DrawEnvSize];
        internal static readonly byte[] DispEnv = new byte[DispEnvSize];
        internal static int VideoMode;
        internal static uint LastGp0;
        const int DrawEnvSize = 92, DispEnvSize = 20;
        // A table longer than this is taken to be a broken (circular) list.
        const int MaxLinks = 1 << 20;

        struct Rect { public int X, Y, W, H; public override string ToString() => $"({X},{Y} {W}x{H})"; }

        static Rect ReadRect(IMemory m, uint p) => new Rect
        {
            X = (short)m.ReadU16(p), Y = (short)m.ReadU16(p + 2),
            W = (short)m.ReadU16(p + 4), H = (short)m.ReadU16(p + 6),
        };

        static int Index(int x, int y) => (y & (VramHeight - 1)) * VramWidth + (x & (VramWidth - 1));

        static void Fill(Rect r, ushort colour)
        {
            for (int y = 0; y < r.H; y++)
                for (int x = 0; x < r.W; x++)
                    Vram[Index(r.X + x, r.Y + y)] = colour;
        }

        /// <summary>ClearImage(RECT *rect, r, g, b): fills the rectangle with the colour, as a 15-bit pixel.</summary>
        public static void ClearImage(CpuContext c, IMemory m)
        {
            var r = ReadRect(m, c.A0);
            ushort colour = Rgb15(c.A1, c.A2, c.A3);
            if (Log.SdkOn) Log.Sdk($"ClearImage {r} rgb=({c.A1 & 0xFF},{c.A2 & 0xFF},{c.A3 & 0xFF})");
            Fill(r, colour);
            c.V0 = 0;
        }

        static ushort Rgb15(uint r, uint g, uint b) =>
            (ushort)(((r & 0xFF) >> 3) | (((g & 0xFF) >> 3) << 5) | (((b & 0xFF) >> 3) << 10));

        /// <summary>LoadImage(RECT *rect, u_long *p): copies the rectangle's pixels from RAM, row after row, into VRAM.</summary>
        public static void LoadImage(CpuContext c, IMemory m)
        {
            var r = ReadRect(m, c.A0);
            uint p = c.A1;
            if (Log.SdkOn) Log.Sdk($"LoadImage {r} from 0x{p:X8}");
            for (int y = 0; y < r.H; y++)
                for (int x = 0; x < r.W; x++, p += 2)
                    Vram[Index(r.X + x, r.Y + y)] = m.ReadU16(p);
            c.V0 = 0;
        }

        /// <summary>StoreImage(RECT *rect, u_long *p): copies the rectangle's pixels from VRAM, row after row, to RAM.</summary>
        public static void StoreImage(CpuContext c, IMemory m)
        {
            var r = ReadRect(m, c.A0);
            uint p = c.A1;
            if (Log.SdkOn) Log.Sdk($"StoreImage {r} to 0x{p:X8}");
            for (int y = 0; y < r.H; y++)
                for (int x = 0; x < r.W; x++, p += 2)
                    m.WriteU16(p, Vram[Index(r.X + x, r.Y + y)]);
            c.V0 = 0;
        }

        /// <summary>MoveImage(RECT *rect, x, y): copies the rectangle's pixels to (x, y) in VRAM.
        /// The source is read whole first, so overlapping rectangles copy as they were.</summary>
        public static void MoveImage(CpuContext c, IMemory m)
        {
            var r = ReadRect(m, c.A0);
            int dx = (int)c.A1, dy = (int)c.A2;
            if (Log.SdkOn) Log.Sdk($"MoveImage {r} to ({dx},{dy})");
            if (r.W > 0 && r.H > 0)
            {
                var pixels = new ushort[r.W * r.H];
                for (int y = 0; y < r.H; y++)
                    for (int x = 0; x < r.W; x++)
                        pixels[y * r.W + x] = Vram[Index(r.X + x, r.Y + y)];
                for (int y = 0; y < r.H; y++)
                    for (int x = 0; x < r.W; x++)
                        Vram[Index(dx + x, dy + y)] = pixels[y * r.W + x];
            }
            c.V0 = 0;
        }

        /// <summary>DrawOTag(u_long *ot): follows the table's links (the low 24 bits of each
        /// packet's first word, 0xFFFFFF ending it) and counts the packets (length in the top byte).</summary>
        public static void DrawOTag(CpuContext c, IMemory m)
        {
            uint addr = c.A0 & 0xFFFFFF;
            long packets = 0, links = 0;
            bool ended = false;
            while (addr < PSMemory.RamSize && links < MaxLinks)
            {
                links++;
                uint tag = m.ReadU32(0x80000000u | addr);
                if ((tag >> 24) != 0) packets++;
                uint next = tag & 0xFFFFFF;
                if (next == 0xFFFFFF) { ended = true; break; }
                addr = next;
            }
            OTagsDrawn++;
            PacketsDrawn += packets;
            if (Log.SdkOn) Log.Sdk($"DrawOTag 0x{c.A0:X8}: {packets} packets in {links} links" + (ended ? "" : $", no end found (left at 0x{addr:X6})"));
        }

        /// <summary>DrawPrim(void *p): one packet, counted.</summary>
        public static void DrawPrim(CpuContext c, IMemory m)
        {
            PacketsDrawn++;
            if (Log.SdkOn) Log.Sdk($"DrawPrim 0x{c.A0:X8} length {m.ReadU32(c.A0) >> 24}");
        }

        /// <summary>DrawSync(mode): nothing is ever queued, so 0 (no packets left) at once.</summary>
        public static void DrawSync(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"DrawSync {(int)c.A0}");
            c.V0 = 0;
        }

        /// <summary>PutDrawEnv(DRAWENV *env): keeps the environment and returns its address; when
        /// its isbg byte is set the clip rectangle is cleared to (r0, g0, b0), as the GPU does.</summary>
        public static void PutDrawEnv(CpuContext c, IMemory m)
        {
            for (int i = 0; i < DrawEnvSize; i++) DrawEnv[i] = m.ReadU8(c.A0 + (uint)i);
            var clip = ReadRect(m, c.A0);
            if (Log.SdkOn) Log.Sdk($"PutDrawEnv 0x{c.A0:X8} clip={clip} ofs=({(short)m.ReadU16(c.A0 + 8)},{(short)m.ReadU16(c.A0 + 10)}) isbg={DrawEnv[24]}");
            if (DrawEnv[24] != 0) Fill(clip, Rgb15(DrawEnv[25], DrawEnv[26], DrawEnv[27]));
            c.V0 = c.A0;
        }

        /// <summary>PutDispEnv(DISPENV *env): keeps the environment and returns its address.</summary>
        public static void PutDispEnv(CpuContext c, IMemory m)
        {
            for (int i = 0; i < DispEnvSize; i++) DispEnv[i] = m.ReadU8(c.A0 + (uint)i);
            if (Log.SdkOn) Log.Sdk($"PutDispEnv 0x{c.A0:X8} disp={ReadRect(m, c.A0)} isinter={DispEnv[16]} isrgb24={DispEnv[17]}");
            c.V0 = c.A0;
        }

        /// <summary>GetVideoMode(): the mode last set (0 NTSC, the default, or 1 PAL).</summary>
        public static void GetVideoMode(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"GetVideoMode = {VideoMode}");
            c.V0 = (uint)VideoMode;
        }

        /// <summary>SetVideoMode(mode): keeps the mode and returns the one before.</summary>
        public static void SetVideoMode(CpuContext c, IMemory m)
        {
            if (Log.SdkOn) Log.Sdk($"SetVideoMode {(int)c.A0} (was {VideoMode})");
            uint previous = (uint)VideoMode;
            VideoMode = (int)c.A0;
            c.V0 = previous;
        }

        /// <summary>A GP0 command word sent through the BIOS (GPU_cw): kept, not executed.</summary>
        internal static void Gp0(uint word) => LastGp0 = word;
    }
}
