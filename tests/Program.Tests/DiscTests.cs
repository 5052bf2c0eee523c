/*
 * Drives the game's disc code against small discs built by TestDisc. It covers a full boot through
 * Entry.Run, CD library calls made directly on one shared CpuContext and PSMemory, the overlay
 * switch a read triggers, the ready callback run at LibCd.OnPoll, and the movie stream's ring.
 * Arguments go in A0–A3 and results come back in V0, as in the game's own calls. Each test inserts
 * its own disc first. The constructor and Dispose reset static state that every test shares: the
 * settings file, the dispatcher and hook slot 0 of the front and nfs4 tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Recompiled;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Sdk;
using Xunit;

namespace Program.Tests
{
    /// <summary>The disc as the game reads it: the boot's Load, the CD library's reads, the
    /// overlay switch, the sector callbacks and the movie stream's ring.</summary>
    public class DiscTests : IDisposable
    {
        const uint FrontEntry = 0x800128A0; // FrontDispatchTable's first function: hook slot 0
        const uint RaceBase = 0x80010000;   // nfs4_nfs4.func_80010000: hook slot 0
        readonly PSMemory memory = new PSMemory(0);
        /// <summary>
        /// The stack pointer sits just under the top of main RAM, which leaves room below it for
        /// the stack frames of the functions called.
        /// </summary>
        readonly CpuContext c = new CpuContext { SP = 0x801FFF00 };
        /// <summary>
        /// Stays null until Insert runs, which is why Dispose checks it before disposing.
        /// </summary>
        DiscFs disc;

        /// <summary>
        /// Thrown from a hook so that Entry.Run stops once control reaches the hooked function, and
        /// the test can then inspect the state the boot left behind.
        /// </summary>
        sealed class Reached : Exception { }

        public DiscTests()
        {
            // Deleting the settings file keeps an earlier test's or run's saved CD path from being
            // read.
            File.Delete(ConfigManager.SettingsPath);
            // The dispatcher's registrations and resident tables are static, so they are cleared
            // before each test.
            Dispatcher.Reset();
        }

        public void Dispose()
        {
            // Hook slots are static arrays shared by all tests, so a lambda left in slot 0 would
            // still run in later tests.
            nfs4_front.__HookSlots[0] = null;
            nfs4_nfs4.__HookSlots[0] = null;
            disc?.Dispose();
            File.Delete(ConfigManager.SettingsPath);
        }

        /// <summary>
        /// The i / 251 term adds one every 251 bytes, which stops the pattern from repeating every
        /// 256 bytes. For example, with seed 1, byte 0 is 1 but byte 256 is (1792 + 1 + 1) &amp;
        /// 0xFF = 2, so a copy shifted by 256 bytes fails the comparison.
        /// </summary>
        static byte[] Numbered(int length, int seed)
        {
            var b = new byte[length];
            for (int i = 0; i < b.Length; i++) b[i] = (byte)(i * 7 + seed + i / 251);
            return b;
        }

        /// <summary>Opens a disc made with TestDisc as the memory's drive.</summary>
        void Insert(string cue)
        {
            disc = DiscFs.Open(cue);
            // The controller reads from this DiscFs; the field keeps it for TryFind lookups and
            // for disposal.
            memory.SetCd(new CdController(disc, memory));
        }

        void Text(uint address, string s)
        {
            // The trailing NUL makes the text a C string, as the game's string routines expect.
            var b = Encoding.ASCII.GetBytes(s + "\0");
            for (int i = 0; i < b.Length; i++) memory.WriteU8(address + (uint)i, b[i]);
        }

        /// <summary>
        /// Compares memory from address onward with bytes starting at index from. A length of -1
        /// means the rest of the array, so Holds(frame, first, 32) checks 2016 bytes.
        /// </summary>
        bool Holds(uint address, byte[] bytes, int from = 0, int length = -1) =>
            Enumerable.Range(0, length < 0 ? bytes.Length - from : length).All(i => memory.ReadU8(address + (uint)i) == bytes[from + i]);

        /// <summary>The game's read routine func_800F9984(sectors, lba, buffer): CdIntToPos,
        /// CdControl(CdlSetloc), CdRead(.., 0x80), CdReadSync(0); 1 when the read succeeded.</summary>
        uint GameRead(uint sectors, uint lba, uint buffer)
        {
            // The three arguments travel in A0, A1 and A2, and the status comes back in V0.
            c.A0 = sectors; c.A1 = lba; c.A2 = buffer;
            nfs4_nfs4.func_800F9984(c, memory);
            return c.V0;
        }

        [Fact]
        public void Boot_Load_puts_the_executable_text_at_its_base_and_its_entry_point_is_dispatched()
        {
            // At 0x801D52E0 in the main executable, the name of the executable to load.
            var main = TestDisc.MainExecutable();
            // The offset skips the executable's 0x800-byte header and then goes 0x52E0 into the
            // text.
            Encoding.ASCII.GetBytes("cdrom:\\FE.EXE;1\0").CopyTo(main, 0x800 + 0x52E0);
            // The file is 0x1000 bytes: a 0x800-byte header, then the 0x800 bytes that t_size says
            // to load.
            var front = Numbered(0x1000, 3);
            Encoding.ASCII.GetBytes("PS-X EXE").CopyTo(front, 0);
            BitConverter.TryWriteBytes(front.AsSpan(0x10), FrontEntry);  // pc0
            BitConverter.TryWriteBytes(front.AsSpan(0x18), 0x80010000u); // t_addr
            BitConverter.TryWriteBytes(front.AsSpan(0x1C), 0x800u);      // t_size
            // The header at sector 41, so the text is at 42: the front overlay's LbaStart.
            string cue = TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["SLUS_008.26"] = main, ["FE.EXE"] = front },
                                       new Dictionary<string, int> { ["FE.EXE"] = 41 });
            ConfigManager.Load();
            ConfigManager.Game.CdPath = cue;
            // Saved to the settings file so that the configuration the boot reads points at this
            // disc.
            ConfigManager.SaveGame();
            // Slot 0 is the function at FrontEntry, so the throw marks the moment the loaded entry
            // point is dispatched.
            nfs4_front.__HookSlots[0] = (ctx, m) => throw new Reached();

            Assert.Throws<Reached>(() => Entry.Run(memory, cue, "test"));

            // The boot's Load stores the header's pc0 here.
            Assert.Equal(FrontEntry, memory.ReadU32(0x801D5774));
            // Only bytes 0x800 to 0xFFF of the file, the text, are expected at the base.
            Assert.True(Holds(0x80010000, front, 0x800));
            Assert.IsType<FrontDispatchTable>(Dispatcher.ResidentAt(0x80010000));
        }

        [Fact]
        public void A_file_found_by_CdSearchFile_is_read_into_memory_by_the_game_s_read_routine()
        {
            var data = Numbered(5000, 1);
            Insert(TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["DATA.BIN"] = data }));
            Text(0x80100000, "\\DATA.BIN;1");

            // A0 is the CdlFILE to fill and A1 is the name; on success V0 returns the CdlFILE's
            // address.
            c.A0 = 0x80100100; c.A1 = 0x80100000;
            nfs4_nfs4.CdSearchFile(c, memory);
            Assert.Equal(0x80100100u, c.V0);
            // The file's size is the CdlFILE word after its 4-byte position.
            Assert.Equal(5000u, memory.ReadU32(0x80100104));
            c.A0 = 0x80100100;
            nfs4_nfs4.CdPosToInt(c, memory);
            disc.TryFind("DATA.BIN", out int lba, out _);
            Assert.Equal((uint)lba, c.V0);

            // Three sectors cover 5000 bytes, since two sectors of 2048 give only 4096; Holds then
            // checks just the file's 5000 bytes.
            Assert.Equal(1u, GameRead(3, c.V0, 0x80120000));
            Assert.True(Holds(0x80120000, data));
        }

        [Fact]
        public void CdSearchFile_gives_0_for_a_file_the_disc_lacks()
        {
            Insert(TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["DATA.BIN"] = new byte[10] }));
            Text(0x80100000, "\\MISSING.BIN;1");

            c.A0 = 0x80100100; c.A1 = 0x80100000;
            nfs4_nfs4.CdSearchFile(c, memory);

            // A null result in V0 is how the game sees that the file is missing.
            Assert.Equal(0u, c.V0);
        }

        [Fact]
        public void Reading_sector_195_to_0x80010000_makes_the_race_overlay_resident()
        {
            // The third dictionary fills raw sectors by LBA, so sector 195 holds data without
            // belonging to any file.
            Insert(TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["DATA.BIN"] = new byte[10] }, new Dictionary<string, int>(),
                                 new Dictionary<int, byte[]> { [195] = Numbered(DiscFs.SectorSize, 9) }));
            Dispatcher.Register("front", new FrontDispatchTable());
            Dispatcher.Register("nfs4", new Nfs4DispatchTable());
            // Front is made resident first, so the race overlay at 0x80010000 has to replace it.
            Dispatcher.Load("front");
            CpuContext reached = null;
            nfs4_nfs4.__HookSlots[0] = (ctx, m) => reached = ctx;

            Assert.Equal(1u, GameRead(1, 195, RaceBase));
            // With nfs4 resident, the call reaches that table's function at the base, which is
            // hook slot 0.
            Dispatcher.Call(c, memory, RaceBase);

            Assert.IsType<Nfs4DispatchTable>(Dispatcher.ResidentAt(RaceBase));
            // The hook sees the caller's own context, not a copy.
            Assert.Same(c, reached);
        }

        [Fact]
        public void The_ready_callback_takes_each_sector_with_CdGetSector_at_the_poll_on_a_copy_of_the_context()
        {
            var data = Numbered(3 * DiscFs.SectorSize, 5);
            Insert(TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["DATA.BIN"] = data }));
            disc.TryFind("DATA.BIN", out int lba, out _);
            Dispatcher.Register("nfs4", new Nfs4DispatchTable());
            Dispatcher.Load("nfs4");
            var seen = new List<(uint status, uint result)>();
            // Records the interrupt type in A0 and the first result byte at A1. It then takes the
            // sector as 512 words (2048 bytes) into the next free 2048-byte slot from 0x80180000.
            // Finally it zeroes S0 and SP, to show that its changes do not reach the caller's
            // context.
            nfs4_nfs4.__HookSlots[0] = (ctx, m) =>
            {
                seen.Add((ctx.A0, m.ReadU8(ctx.A1)));
                ctx.A0 = 0x80180000u + (uint)(seen.Count - 1) * DiscFs.SectorSize; ctx.A1 = 512;
                nfs4_nfs4.CdGetSector(ctx, m);
                ctx.S0 = ctx.SP = 0;
            };
            c.A0 = RaceBase;
            nfs4_nfs4.CdReadyCallback(c, memory);
            c.A0 = (uint)lba; c.A1 = 0x80100000;
            nfs4_nfs4.CdIntToPos(c, memory);
            c.A0 = 6; c.A1 = 0x80100000; c.A2 = 0; // CdlReadN from the file's first sector
            nfs4_nfs4.CdControl(c, memory);
            // CdControl reports success while the callback has not run yet, because sectors are
            // handed over only at a poll.
            Assert.Equal(1u, c.V0);
            Assert.Empty(seen);
            // S0 is given a value so that the comparison after the polls would catch the
            // callback's zeroing.
            c.S0 = 0x1234;
            var before = c.Clone();

            LibCd.OnPoll(c, memory);
            LibCd.OnPoll(c, memory);

            Assert.Equal(new[] { (CdController.IntrDataReady, 0x22u), (CdController.IntrDataReady, 0x22u) }, seen); // CdlDataReady, status: reading
            // The file has three sectors, but two polls delivered exactly the first two.
            Assert.True(Holds(0x80180000, data, 0, 2 * DiscFs.SectorSize));
            // The registers the callback changed are unchanged in the caller's context, so the
            // callback ran on a copy.
            Assert.Equal((before.S0, before.SP, before.A0, before.A1, before.V0), (c.S0, c.SP, c.A0, c.A1, c.V0));
        }

        /// <summary>One sector of a movie: the 32-byte header (0x0160, sector number, sector count,
        /// frame number; +20 and +24 copy the frame's first two data words), then 2016 data bytes.</summary>
        static byte[] MovieSector(int number, int count, uint frame)
        {
            // The seed depends on the sector number, so each movie sector's data differs.
            var s = Numbered(DiscFs.SectorSize, number * 11 + 2);
            BitConverter.TryWriteBytes(s.AsSpan(0), (ushort)0x0160);
            BitConverter.TryWriteBytes(s.AsSpan(2), (ushort)0x8001);
            BitConverter.TryWriteBytes(s.AsSpan(4), (ushort)number);
            BitConverter.TryWriteBytes(s.AsSpan(6), (ushort)count);
            BitConverter.TryWriteBytes(s.AsSpan(8), frame);
            // This copies bytes 32–39, the first two data words, into header bytes 20–27.
            Array.Copy(s, 32, s, 20, 8);
            return s;
        }

        [Fact]
        public void StGetNext_gives_a_frame_once_its_sectors_are_streamed_into_the_ring_and_nothing_before()
        {
            byte[] first = MovieSector(0, 2, 1), second = MovieSector(1, 2, 1);
            Insert(TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["DATA.BIN"] = new byte[10] }, new Dictionary<string, int>(),
                                 new Dictionary<int, byte[]> { [300] = first, [301] = second }));
            // slots holds StGetNext's two out-words: the frame address, then the header address.
            const uint ring = 0x80140000, slots = 0x80100010;
            // A 32-sector ring.
            c.A0 = ring; c.A1 = 32;
            nfs4_nfs4.StSetRing(c, memory);
            nfs4_nfs4.StClearRing(c, memory);
            // StSetStream takes a fifth argument, and under the MIPS calling convention it goes on
            // the stack at SP + 16.
            memory.WriteU32(c.SP + 16, 0);
            c.A0 = 1; c.A1 = 1; c.A2 = 0; c.A3 = 0;
            nfs4_nfs4.StSetStream(c, memory);
            c.A0 = 300; c.A1 = 0x80100000;
            nfs4_nfs4.CdIntToPos(c, memory);
            c.A0 = 0x1B; c.A1 = 0x80100000; c.A2 = 0; // CdlReadS
            nfs4_nfs4.CdControl(c, memory);

            c.A0 = slots; c.A1 = slots + 4;
            nfs4_nfs4.StGetNext(c, memory);
            // A return of 1 means no frame is ready yet, since no poll has streamed a sector.
            Assert.Equal(1u, c.V0);

            // After this poll, both sectors of frame 1 are expected in the ring.
            LibCd.OnPoll(c, memory);
            c.A0 = slots; c.A1 = slots + 4;
            nfs4_nfs4.StGetNext(c, memory);

            Assert.Equal(0u, c.V0);
            uint frame = memory.ReadU32(slots), header = memory.ReadU32(slots + 4);
            // The frame number sits at header + 8.
            Assert.Equal(1u, memory.ReadU32(header + 8));
            Assert.Equal(memory.ReadU32(header + 20), memory.ReadU32(frame));
            // Both sectors' 2016 data bytes lie back to back in the frame, without their 32-byte
            // headers.
            Assert.True(Holds(frame, first, 32) && Holds(frame + 2016, second, 32));
            c.A0 = frame;
            nfs4_nfs4.StFreeRing(c, memory);
            // StFreeRing releases the frame and returns 0.
            Assert.Equal(0u, c.V0);
        }
    }
}
