// Replacement: the game's disc, read from a .cue sheet and its .bin track (raw 2352-byte MODE1
// or MODE2 sectors, or plain 2048-byte ones). The ISO9660 file system is read by the served
// package DiscUtils.Iso9660. A .chd image is refused (stand-in: no served package decodes it).
using System;
using System.IO;
using System.Linq;
using DiscUtils.Iso9660;

namespace RecompOne.Runtime.Cdrom
{
    public sealed class DiscFs : IDisposable
    {
        public const int SectorSize = 2048;
        readonly Stream bin;
        readonly int rawSize;      // bytes a sector takes in the .bin
        readonly int dataOffset;   // where its 2048 user bytes start
        readonly CDReader iso;

        /// <summary>The image file this disc was opened from.</summary>
        public string Path { get; }
        public int SectorCount => (int)(bin.Length / rawSize);

        DiscFs(string path, Stream bin, int rawSize, int dataOffset)
        {
            Path = path;
            this.bin = bin;
            this.rawSize = rawSize;
            this.dataOffset = dataOffset;
            iso = new CDReader(new UserDataStream(this), false);
        }

        public static DiscFs Open(string path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path), "no disc image is configured");
            string ext = System.IO.Path.GetExtension(path).ToLowerInvariant();
            if (ext == ".chd")
                throw new NotSupportedException($"{path}: .chd images can't be read here; convert it to .cue/.bin");
            if (ext != ".cue")
                throw new NotSupportedException($"{path}: a disc image is a .cue sheet with its .bin");

            string binName = null, mode = null;
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (binName == null && line.StartsWith("FILE ", StringComparison.OrdinalIgnoreCase))
                {
                    int q1 = line.IndexOf('"'), q2 = line.LastIndexOf('"');
                    binName = q1 >= 0 && q2 > q1 ? line.Substring(q1 + 1, q2 - q1 - 1) : line.Split(' ')[1];
                }
                else if (mode == null && line.StartsWith("TRACK ", StringComparison.OrdinalIgnoreCase))
                    mode = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Last().ToUpperInvariant();
            }
            if (binName == null || mode == null) throw new InvalidDataException($"{path}: no FILE and TRACK in the cue sheet");
            (int size, int offset) = mode switch
            {
                "MODE1/2352" => (2352, 16),
                "MODE2/2352" => (2352, 24),
                "MODE1/2048" => (2048, 0),
                "MODE2/2048" => (2048, 0),
                _ => throw new InvalidDataException($"{path}: track mode {mode} is not a data track this reader knows"),
            };
            string binPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path)), binName);
            return new DiscFs(path, File.OpenRead(binPath), size, offset);
        }

        /// <summary>Reads the 2048 user bytes of one sector.</summary>
        public void ReadSector(int lba, Span<byte> into)
        {
            bin.Position = (long)lba * rawSize + dataOffset;
            bin.ReadExactly(into.Slice(0, SectorSize));
        }

        /// <summary>The subheader of a raw MODE2 sector (file, channel, submode, coding info, then
        /// the same again), up to 8 bytes; zeros for a track that has none.</summary>
        internal void ReadSubheader(int lba, Span<byte> into)
        {
            var part = into.Slice(0, Math.Min(into.Length, 8));
            if (rawSize != 2352 || dataOffset != 24) { part.Clear(); return; }
            bin.Position = (long)lba * rawSize + 16;
            bin.ReadExactly(part);
        }

        public byte[] ReadSector(int lba)
        {
            var b = new byte[SectorSize];
            ReadSector(lba, b);
            return b;
        }

        /// <summary>Strips "cdrom:", the version ";1" and leading separators from a game path.</summary>
        public static string Normalize(string name)
        {
            if (name.StartsWith("cdrom:", StringComparison.OrdinalIgnoreCase)) name = name.Substring(6);
            int semi = name.IndexOf(';');
            if (semi >= 0) name = name.Substring(0, semi);
            return name.Replace('/', '\\').TrimStart('\\');
        }

        /// <summary>The first sector and byte size of a file, or false when the disc lacks it.</summary>
        public bool TryFind(string name, out int lba, out int size)
        {
            lba = 0; size = 0;
            string p = Normalize(name);
            if (!iso.FileExists(p)) return false;
            var clusters = iso.PathToClusters(p);
            lba = clusters.Length > 0 ? (int)clusters[0].Offset : 0;
            size = (int)iso.GetFileLength(p);
            return true;
        }

        public byte[] ReadFile(string name)
        {
            if (!TryFind(name, out _, out _)) throw new FileNotFoundException($"{name} is not on the disc");
            using var s = iso.OpenFile(Normalize(name), FileMode.Open);
            var b = new byte[s.Length];
            s.ReadExactly(b);
            return b;
        }

        public void Dispose()
        {
            iso.Dispose();
            bin.Dispose();
        }

        /// <summary>The disc's user data as a plain stream of 2048-byte sectors, for the file system reader.</summary>
        sealed class UserDataStream : Stream
        {
            readonly DiscFs disc;
            readonly byte[] sector = new byte[SectorSize];
            public UserDataStream(DiscFs disc) => this.disc = disc;
            public override bool CanRead => true;
            public override bool CanSeek => true;
            public override bool CanWrite => false;
            public override long Length => (long)disc.SectorCount * SectorSize;
            public override long Position { get; set; }
            public override int Read(byte[] buffer, int offset, int count)
            {
                int done = 0;
                while (done < count && Position < Length)
                {
                    int lba = (int)(Position / SectorSize), within = (int)(Position % SectorSize);
                    disc.ReadSector(lba, sector);
                    int n = Math.Min(count - done, SectorSize - within);
                    Array.Copy(sector, within, buffer, offset + done, n);
                    done += n; Position += n;
                }
                return done;
            }
            public override long Seek(long offset, SeekOrigin origin) =>
                Position = origin switch { SeekOrigin.Begin => offset, SeekOrigin.Current => Position + offset, _ => Length + offset };
            public override void Flush() { }
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        }
    }
}
