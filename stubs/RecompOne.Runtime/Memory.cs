// Replacement: the console's memory map. 2 MB of RAM seen at 0x00000000, 0x80000000 and
// 0xA0000000 (mirrored through the first 8 MB of each), the 1 KB scratchpad at 0x1F800000, and
// the I/O ports from 0x1F801000 kept as a plain register file that answers the status bits the
// code waits on. Little-endian, as the console is.
using System;
using RecompOne.Runtime.Cdrom;

namespace RecompOne.Runtime.Memory
{
    public interface IMemory
    {
        uint ReadU32(uint addr);
        ushort ReadU16(uint addr);
        byte ReadU8(uint addr);
        void WriteU32(uint addr, uint value);
        void WriteU16(uint addr, ushort value);
        void WriteU8(uint addr, byte value);
        void SetCd(CdController cd);
    }

    public partial class PSMemory : IMemory
    {
        public const int RamSize = 0x200000;
        public readonly byte[] Ram = new byte[RamSize];
        public readonly byte[] Scratchpad = new byte[0x400];
        /// <summary>I/O ports 0x1F801000..0x1F802FFF.</summary>
        public readonly byte[] Io = new byte[0x2000];
        uint cacheControl;

        /// <summary>The disc drive the CD calls read from, handed in by Entry.Run.</summary>
        public CdController Cd { get; private set; }

        /// <summary>RAM starts filled with the low byte of <paramref name="fill"/>.</summary>
        public PSMemory(int fill)
        {
            if ((byte)fill != 0) Array.Fill(Ram, (byte)fill);
        }

        public void SetCd(CdController cd) => Cd = cd;

        /// <summary>Where a guest address lies: the array that holds it and the offset in it; null for the I/O ports.</summary>
        byte[] Locate(uint addr, out int offset)
        {
            uint phys = addr & 0x1FFFFFFF;
            if (phys < 0x00800000) { offset = (int)(phys & (RamSize - 1)); return Ram; }
            if (phys >= 0x1F800000 && phys < 0x1F800400) { offset = (int)(phys - 0x1F800000); return Scratchpad; }
            if (phys >= 0x1F801000 && phys < 0x1F803000) { offset = (int)(phys - 0x1F801000); return null; }
            if (addr == 0xFFFE0130) { offset = -1; return null; }
            throw new InvalidOperationException($"memory access outside the console's map at 0x{addr:X8}");
        }

        /// <summary>A span of guest RAM, for the runtime's block copies.</summary>
        public Span<byte> RamSpan(uint addr, int length) => Ram.AsSpan((int)(addr & (RamSize - 1)), length);

        public uint ReadU32(uint addr)
        {
            var a = Locate(addr, out int o);
            if (a != null) return BitConverter.ToUInt32(a, o);
            return o < 0 ? cacheControl : IoRead(o);
        }

        public ushort ReadU16(uint addr)
        {
            var a = Locate(addr, out int o);
            if (a != null) return BitConverter.ToUInt16(a, o);
            return (ushort)(IoRead(o) >> ((o & 2) * 8));
        }

        public byte ReadU8(uint addr)
        {
            var a = Locate(addr, out int o);
            if (a != null) return a[o];
            return (byte)(IoRead(o) >> ((o & 3) * 8));
        }

        public void WriteU32(uint addr, uint value)
        {
            var a = Locate(addr, out int o);
            if (a != null) { BitConverter.TryWriteBytes(a.AsSpan(o), value); return; }
            if (o < 0) cacheControl = value; else IoWrite(o, value, 4);
        }

        public void WriteU16(uint addr, ushort value)
        {
            var a = Locate(addr, out int o);
            if (a != null) { BitConverter.TryWriteBytes(a.AsSpan(o), value); return; }
            IoWrite(o, value, 2);
        }

        public void WriteU8(uint addr, byte value)
        {
            var a = Locate(addr, out int o);
            if (a != null) { a[o] = value; return; }
            IoWrite(o, value, 1);
        }

        // The unaligned loads and stores (LWL, LWR, SWL, SWR): the register's current value
        // comes first, and the bytes of the aligned word that the address names are merged in.
        public uint ReadWordLeft(uint reg, uint addr)
        {
            int shift = (int)(addr & 3) * 8;
            uint word = ReadU32(addr & ~3u);
            return (reg & (0x00FFFFFFu >> shift)) | (word << (24 - shift));
        }

        public uint ReadWordRight(uint reg, uint addr)
        {
            int shift = (int)(addr & 3) * 8;
            uint word = ReadU32(addr & ~3u);
            return (reg & (uint)(0xFFFFFF00ul << (24 - shift))) | (word >> shift);
        }

        public void WriteWordLeft(uint addr, uint reg)
        {
            int shift = (int)(addr & 3) * 8;
            uint word = ReadU32(addr & ~3u);
            WriteU32(addr & ~3u, (word & (uint)(0xFFFFFF00ul << shift)) | (reg >> (24 - shift)));
        }

        public void WriteWordRight(uint addr, uint reg)
        {
            int shift = (int)(addr & 3) * 8;
            uint word = ReadU32(addr & ~3u);
            WriteU32(addr & ~3u, (word & (0x00FFFFFFu >> (24 - shift))) | (reg << shift));
        }

        // I/O offsets (from 0x1F801000) whose read-back differs from what was written.
        const int IStat = 0x070, DmaBase = 0x080, Dicr = 0x0F4, Timers = 0x100, GpuStat = 0x814,
                  SpuCnt = 0xDAA, SpuStat = 0xDAE;

        uint IoWord(int o) => BitConverter.ToUInt32(Io, o);

        uint IoRead(int o)
        {
            o &= ~3;
            uint v = IoWord(o);
            if (o == GpuStat)
                // Ready for a command, ready to send VRAM, ready for a DMA block.
                return v | 0x1C000000u;
            if (o >= DmaBase && o < Dicr - 4 && (o & 0xF) == 8)
                // A channel's transfer completes at once: busy and trigger bits read back clear.
                return v & ~0x11000000u;
            if (o == (SpuStat & ~3))
                // SPUSTAT mirrors the SPUCNT mode bits, never busy (in the word's upper half).
                return (v & 0xFFFFu) | ((uint)(BitConverter.ToUInt16(Io, SpuCnt) & 0x3F) << 16);
            if (o >= Timers && o < Timers + 0x30 && (o & 0xF) == 0)
            {
                // Each read of a root counter finds it moved on.
                uint next = (v + 0x10) & 0xFFFF;
                BitConverter.TryWriteBytes(Io.AsSpan(o), next);
                return next;
            }
            return v;
        }

        void IoWrite(int o, uint value, int size)
        {
            if ((o & ~3) == IStat)
            {
                // Writing I_STAT acknowledges: bits written as 0 are cleared.
                int sh = (o & 3) * 8;
                uint sizeMask = size == 4 ? 0xFFFFFFFFu : size == 2 ? 0xFFFFu : 0xFFu;
                uint mask = ~(sizeMask << sh) | ((value & sizeMask) << sh);
                BitConverter.TryWriteBytes(Io.AsSpan(IStat), IoWord(IStat) & mask);
                return;
            }
            for (int i = 0; i < size; i++) Io[o + i] = (byte)(value >> (i * 8));
        }

        /// <summary>Raises an interrupt line in I_STAT (0 vertical blank, 2 CD).</summary>
        public void RaiseInterrupt(int line) => BitConverter.TryWriteBytes(Io.AsSpan(IStat), IoWord(IStat) | (1u << line));

        /// <summary>The interrupt lines that are raised and not masked by I_MASK.</summary>
        public uint PendingInterrupts => IoWord(IStat) & IoWord(IStat + 4);
    }
}
