using System;
using System.Collections.Generic;
using System.IO;
using DiscUtils.Iso9660;

namespace Program.Tests
{
    /// <summary>Makes a disc image for a test: an ISO9660 file system written as a .bin of raw
    /// 2352-byte MODE2 sectors, with its .cue sheet.</summary>
    static class TestDisc
    {
        public static string Make(string dir, IDictionary<string, byte[]> files, string name = "game")
        {
            Directory.CreateDirectory(dir);
            var builder = new CDBuilder { UseJoliet = false, VolumeIdentifier = "TEST" };
            foreach (var f in files) builder.AddFile(f.Key, f.Value);
            var iso = new MemoryStream();
            builder.Build(iso);
            byte[] user = iso.ToArray();
            using (var bin = File.Create(Path.Combine(dir, name + ".bin")))
            {
                var sector = new byte[2352];
                for (int lba = 0; lba * 2048 < user.Length; lba++)
                {
                    Array.Clear(sector);
                    Array.Copy(user, lba * 2048, sector, 24, Math.Min(2048, user.Length - lba * 2048));
                    bin.Write(sector);
                }
            }
            string cue = Path.Combine(dir, name + ".cue");
            File.WriteAllText(cue, $"FILE \"{name}.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
            return cue;
        }

        /// <summary>A main executable: 0x800 bytes of header, then 0x7000 bytes of numbered text.</summary>
        public static byte[] MainExecutable()
        {
            var exe = new byte[0x7800];
            for (int i = 0x800; i < exe.Length; i++) exe[i] = (byte)(i * 7);
            return exe;
        }

        public static string NewDir() => Path.Combine(Path.GetTempPath(), "nfs4-test-" + Guid.NewGuid().ToString("N"));
    }
}
