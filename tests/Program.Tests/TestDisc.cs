using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DiscUtils.Iso9660;

namespace Program.Tests
{
    /// <summary>Makes a disc image for a test: an ISO9660 file system written as a .bin of raw
    /// 2352-byte MODE2 sectors, with its .cue sheet.</summary>
    static class TestDisc
    {
        const int S = 2048;

        public static string Make(string dir, IDictionary<string, byte[]> files, string name = "game") =>
            Write(dir, Build(files), name);

        /// <summary>As Make, with the files named in <paramref name="at"/> starting at the sector given
        /// there, and raw user data (2048 bytes a sector) written from the sectors keyed in
        /// <paramref name="sectors"/>; the other files come after all of them. The file system is
        /// built with the files empty (so it ends early on the disc), then each file's data is put
        /// where it goes and its directory record pointed there.</summary>
        public static string Make(string dir, IDictionary<string, byte[]> files, IDictionary<string, int> at,
                                  IDictionary<int, byte[]> sectors = null, string name = "game")
        {
            byte[] iso = Build(files.ToDictionary(f => f.Key, f => Array.Empty<byte>()));
            at ??= new Dictionary<string, int>();
            sectors ??= new Dictionary<int, byte[]>();
            static int Count(int bytes) => (bytes + S - 1) / S;
            int next = iso.Length / S;
            foreach (var p in at)
            {
                if (p.Value < iso.Length / S) throw new ArgumentException($"{p.Key}: sector {p.Value} is inside the file system (to {iso.Length / S})");
                next = Math.Max(next, p.Value + Count(files[p.Key].Length));
            }
            foreach (var s in sectors) next = Math.Max(next, s.Key + Count(s.Value.Length));
            // The root directory's file records, each given its place and size.
            var records = new List<(int offset, byte[] data, int lba)>();
            int root = BitConverter.ToInt32(iso, 16 * S + 156 + 2), rootSize = BitConverter.ToInt32(iso, 16 * S + 156 + 10);
            for (int o = root * S; o < root * S + rootSize;)
            {
                if (iso[o] == 0) { o = (o / S + 1) * S; continue; }
                if ((iso[o + 25] & 2) == 0)
                {
                    string file = Encoding.ASCII.GetString(iso, o + 33, iso[o + 32]).Split(';')[0];
                    string key = files.Keys.Single(k => string.Equals(k, file, StringComparison.OrdinalIgnoreCase));
                    if (!at.TryGetValue(key, out int lba)) { lba = next; next += Count(files[key].Length); }
                    records.Add((o, files[key], lba));
                }
                o += iso[o];
            }
            var image = new byte[next * S];
            Array.Copy(iso, image, iso.Length);
            foreach (var (offset, data, lba) in records)
            {
                Array.Copy(data, 0, image, lba * S, data.Length);
                WriteBoth(image, offset + 2, lba);
                WriteBoth(image, offset + 10, data.Length);
            }
            foreach (var s in sectors) Array.Copy(s.Value, 0, image, s.Key * S, s.Value.Length);
            WriteBoth(image, 16 * S + 80, next);
            return Write(dir, image, name);
        }

        /// <summary>A both-endian 32-bit field of ISO9660.</summary>
        static void WriteBoth(byte[] b, int at, int value)
        {
            BitConverter.TryWriteBytes(b.AsSpan(at), value);
            for (int i = 0; i < 4; i++) b[at + 4 + i] = (byte)(value >> (24 - 8 * i));
        }

        static byte[] Build(IDictionary<string, byte[]> files)
        {
            var builder = new CDBuilder { UseJoliet = false, VolumeIdentifier = "TEST" };
            foreach (var f in files) builder.AddFile(f.Key, f.Value);
            var iso = new MemoryStream();
            builder.Build(iso);
            return iso.ToArray();
        }

        static string Write(string dir, byte[] user, string name)
        {
            Directory.CreateDirectory(dir);
            using (var bin = File.Create(Path.Combine(dir, name + ".bin")))
            {
                var sector = new byte[2352];
                for (int lba = 0; lba * S < user.Length; lba++)
                {
                    Array.Clear(sector);
                    Array.Copy(user, lba * S, sector, 24, Math.Min(S, user.Length - lba * S));
                    bin.Write(sector);
                }
            }
            string cue = Path.Combine(dir, name + ".cue");
            File.WriteAllText(cue, $"FILE \"{name}.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
            return cue;
        }

        /// <summary>A main executable: 0x800 bytes of header, then 0x7000 bytes of numbered text,
        /// with the data words the boot reads: the stack top (0x801D04B4) and stack size
        /// (0x801D6AE0) for the heap, and the two image rectangles (0x801D6C08, 0x801D6C10) empty.</summary>
        public static byte[] MainExecutable()
        {
            var exe = new byte[0x7800];
            for (int i = 0x800; i < exe.Length; i++) exe[i] = (byte)(i * 7);
            BitConverter.TryWriteBytes(exe.AsSpan(0x800 + 0x4B4), 0x001FFFF0u);
            BitConverter.TryWriteBytes(exe.AsSpan(0x800 + 0x6AE0), 0x8000u);
            Array.Clear(exe, 0x800 + 0x6C08, 16);
            return exe;
        }

        public static string NewDir() => Path.Combine(Path.GetTempPath(), "nfs4-test-" + Guid.NewGuid().ToString("N"));
    }
}
