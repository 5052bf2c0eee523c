// Replacement: the disc drive as the runtime's CD calls use it.
using System;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Cdrom
{
    public sealed partial class CdController
    {
        public DiscFs Disc { get; }
        readonly IMemory memory;

        public CdController(DiscFs disc, IMemory memory)
        {
            Disc = disc;
            this.memory = memory;
            Current = this;
        }

        /// <summary>Copies <paramref name="length"/> bytes of a file from <paramref name="offset"/> into guest memory.</summary>
        public void LoadToMemory(string file, uint address, int offset, int length)
        {
            var data = Disc.ReadFile(file);
            if (offset < 0 || length < 0 || offset + length > data.Length)
                throw new ArgumentOutOfRangeException(nameof(length), $"{file} holds {data.Length} bytes, not {offset}+{length}");
            Log.Cd($"LoadToMemory {file} +0x{offset:X} 0x{length:X} bytes -> 0x{address:X8}");
            CopyToGuest(data.AsSpan(offset, length), address);
        }

        /// <summary>Reads whole sectors from <paramref name="lba"/> into guest memory; an overlay
        /// whose first sector lands at its base becomes resident.</summary>
        public void ReadSectors(int lba, int count, uint address)
        {
            var buffer = new byte[DiscFs.SectorSize];
            for (int i = 0; i < count; i++)
            {
                Disc.ReadSector(lba + i, buffer);
                CopyToGuest(buffer, address + (uint)(i * DiscFs.SectorSize));
            }
            Dispatcher.OnSectorsLoaded(lba, address);
        }

        void CopyToGuest(ReadOnlySpan<byte> data, uint address)
        {
            if (memory is PSMemory ps && ((address & 0x1FFFFFFF) + data.Length) <= PSMemory.RamSize)
            {
                data.CopyTo(ps.RamSpan(address, data.Length));
                return;
            }
            for (int i = 0; i < data.Length; i++) memory.WriteU8(address + (uint)i, data[i]);
        }
    }
}
