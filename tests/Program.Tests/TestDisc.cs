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
        const int SectorSize = 2048;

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
            static int Count(int bytes) => (bytes + SectorSize - 1) / SectorSize;
            int next = iso.Length / SectorSize;
            foreach (var p in at)
            {
                if (p.Value < iso.Length / SectorSize) throw new ArgumentException($"{p.Key}: sector {p.Value} is inside the file system (to {iso.Length / SectorSize})");
                next = Math.Max(next, p.Value + Count(files[p.Key].Length));
            }
            foreach (var s in sectors) next = Math.Max(next, s.Key + Count(s.Value.Length));
            // The root directory's file records, each given its place and size.
            var records = new List<(int offset, byte[] data, int lba)>();
            int root = BitConverter.ToInt32(iso, 16 * SectorSize + 156 + 2), rootSize = BitConverter.ToInt32(iso, 16 * SectorSize + 156 + 10);
            for (int o = root * SectorSize; o < root * SectorSize + rootSize;)
            {
                if (iso[o] == 0) { o = (o / SectorSize + 1) * SectorSize; continue; }
                if ((iso[o + 25] & 2) == 0)
                {
                    string file = Encoding.ASCII.GetString(iso, o + 33, iso[o + 32]).Split(';')[0];
                    string key = files.Keys.Single(k => string.Equals(k, file, StringComparison.OrdinalIgnoreCase));
                    if (!at.TryGetValue(key, out int lba)) { lba = next; next += Count(files[key].Length); }
                    records.Add((o, files[key], lba));
                }
                o += iso[o];
            }
            var image = new byte[next * SectorSize];
            Array.Copy(iso, image, iso.Length);
            foreach (var (offset, data, lba) in records)
            {
                Array.Copy(data, 0, image, lba * SectorSize, data.Length);
                WriteBoth(image, offset + 2, lba);
                WriteBoth(image, offset + 10, data.Length);
            }
            foreach (var s in sectors) Array.Copy(s.Value, 0, image, s.Key * SectorSize, s.Value.Length);
            WriteBoth(image, 16 * SectorSize + 80, next);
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
                for (int lba = 0; lba * SectorSize < user.Length; lba++)
                {
                    Array.Clear(sector);
                    Array.Copy(user, lba * SectorSize, sector, 24, Math.Min(SectorSize, user.Length - lba * SectorSize));
                    bin.Write(sector);
                }
            }
            string cue = Path.Combine(dir, name + ".cue");
            File.WriteAllText(cue, $"FILE \"{name}.bin\" BINARY\n  TRACK 01 MODE2/2352\n    INDEX 01 00:00:00\n");
            return cue;
        }

        /// <summary>A main executable: 0x800 bytes of header, then 0x7000 bytes of numbered text
        /// loaded at 0x801D0000, carrying the words that the boot and the interrupt set-up read from
        /// the image, each as the recompiled code reads it. The ports are the console's (Memory.cs
        /// names I_STAT 0x1F801070, I_MASK 0x1F801074, DMA channels at 0x1F801080 + 16n with DICR at
        /// 0x1F8010F4, GPU status 0x1F801814, sound control 0x1F801DAA).</summary>
        public static byte[] MainExecutable()
        {
            var exe = new byte[0x7800];
            for (int i = 0x800; i < exe.Length; i++) exe[i] = (byte)(i * 7);
            void Word(uint address, uint value) => BitConverter.TryWriteBytes(exe.AsSpan(0x800 + (int)(address - 0x801D0000)), value);
            void Half(uint address, ushort value) => BitConverter.TryWriteBytes(exe.AsSpan(0x800 + (int)(address - 0x801D0000)), value);
            void Byte(uint address, byte value) => exe[0x800 + (int)(address - 0x801D0000)] = value;

            // func_801D0404 (the entry): the stack top (SP = it | 0x80000000) and the stack size that the heap leaves out.
            Word(0x801D04B4, 0x001FFFF0);
            Word(0x801D6AE0, 0x8000);
            // func_801D0320: the rectangles given to ClearImage (0x801D6C08) and LoadImage (0x801D6C10), empty.
            Array.Clear(exe, 0x800 + 0x6C08, 16);

            // The interrupt module. Its callback relays (ResetCallback_main +12, InterruptCallback_main +8,
            // DMACallback_main +4, VSyncCallback_main +20, StopCallback +16, RestartCallback +24) read this
            // word as their table's address. The code does not place the table: it is put in the 32 bytes
            // between the end of the block func_801D0904 clears (0x801D5828 + 1050 words) and this word.
            Word(0x801D68B0, 0x801D6890);
            Word(0x801D6898, 0x801D0BAC); // +8, InterruptCallback's: func_801D0BAC(line, handler) fills the handler table func_801D09DC calls through
            Word(0x801D689C, 0x801D0904); // +12, ResetCallback's: func_801D0904, the set-up that fills +20 (0x801D0F64) and +4 (0x801D118C) itself
            Half(0x801D5828, 0);          // func_801D0904's done flag: 0, so the set-up runs (it sets 1)
            Word(0x801D68B4, 0x1F801070); // func_801D0904, func_801D09DC: the interrupt status they acknowledge (I_STAT)
            Word(0x801D68B8, 0x1F801074); // func_801D0904, func_801D0BAC, func_801D09DC: the interrupt mask (I_MASK)
            Word(0x801D68BC, 0x1F8010F0); // func_801D0904 stores 0x33333333, func_801D0CF4 keeps & 0x77777777: DMA control, 4 bits per channel
            Word(0x801D68F4, 0x1F801114); // startIntrVSync stores 0x100 through it; the code names no port: root counter 1's mode is given
            Word(0x801D6900, 0x1F8010F4); // startIntrDMA zeroes it, func_801D100C reads bits 24..30 as pending channels: DICR
            // func_801D0904 after its setjmp (func_801D0E80, RA 0x801D096C): "if (V0 != 0) func_801D09DC()" with RA
            // 0x801D097C, nothing else in between. The BIOS's custom exit resumes here with V0 = 1.
            Word(0x801D096C, 0x10400003); // beq v0, zero, +3 (to 0x801D097C)
            Word(0x801D0970, 0x00000000); // nop (delay slot)
            Word(0x801D0974, 0x0C000000 | ((0x801D09DCu >> 2) & 0x03FFFFFF)); // jal func_801D09DC
            Word(0x801D0978, 0x00000000); // nop (delay slot)

            // The sound library (_SpuInit, _spu_init, SpuStart).
            Word(0x801D6B68, 0x1F801C00); // _spu_init: the register block; +0x1AA is the control it clears, +0x1AE the status it polls
            Word(0x801D6B78, 0x1F8010F0); // _spu_init ORs 0xB0000 (channel 4's field) into it: DMA control
            Word(0x801D6B58, 0);          // SpuStart's once flag: 0, so the start runs

            // The GPU library (SetDispMask, ResetGraph and its GPU check func_801D3C30/func_801D4034).
            Byte(0x801D6992, 0);          // the debug level (SetGraphDebug's byte): below 2, so nothing calls the print pointer at 0x801D698C
            // The table of the library's routines; ResetGraph prints 0x801D6948 beside its block 0x801D6990.
            Word(0x801D6988, 0x801D6948);
            Word(0x801D6958, 0x801D360C); // +16, SetDispMask's (A0 0x03000001 off, 0x03000000 on): func_801D360C writes a control word and records it
            Word(0x801D6A94, 0x1F801810); // func_801D4034 reads the GPU's reply through it: the data port
            Word(0x801D6A98, 0x1F801814); // func_801D360C, func_801D4034, func_801D3C30 write control words through it: the control port
            Word(0x801D6AA4, 0x1F8010A8); // func_801D3C30 writes 0x401 (func_801D3684: 0x01000401) through it: DMA channel 2's control
            Word(0x801D6AB4, 0x1F8010F0); // func_801D3C30 ORs 0x800 (channel 2's field) into it: DMA control
            Half(0x801D6A10, 1024);       // ResetGraph copies entry [GPU type] (0 here) to 0x801D6994, the X limit the drawing calls clamp to
            Half(0x801D6A1C, 512);        // and this one to 0x801D6996, the Y limit: the VRAM is 1024x512 (LibGpu)
            return exe;
        }

        public static string NewDir() => Path.Combine(Path.GetTempPath(), "nfs4-test-" + Guid.NewGuid().ToString("N"));
    }
}
