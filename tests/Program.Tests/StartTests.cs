/*
 * These tests start the program through its entry code. Each test puts a lambda in hook slot 2,
 * the entry function's slot, so that reaching the entry is recorded and no game code runs. The
 * settings file is deleted before each test and again in Dispose. Dispose also clears the slot and
 * removes the disc folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Recompiled;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class StartTests : IDisposable
    {
        const int EntrySlot = 2; // [HookSlot(2)] nfs4_main.func_801D0404

        public StartTests() => File.Delete(ConfigManager.SettingsPath);

        public void Dispose()
        {
            nfs4_main.__HookSlots[EntrySlot] = null;
            File.Delete(ConfigManager.SettingsPath);
            // The folder is created first so that the recursive Delete does not throw when a test
            // never made it.
            Directory.CreateDirectory(DiscDir);
            Directory.Delete(DiscDir, true);
        }

        static string DiscDir => Path.Combine(AppContext.BaseDirectory, "disc");

        /// <summary>
        /// This calls the assembly's entry point by reflection with no arguments, as a plain launch
        /// would.
        /// </summary>
        static void RunMain() => typeof(Entry).Assembly.EntryPoint.Invoke(null, new object[] { Array.Empty<string>() });

        [Fact]
        public void Entry_loads_the_executable_and_reaches_its_entry_point_through_the_dispatcher()
        {
            var exe = TestDisc.MainExecutable();
            string cue = TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["SLUS_008.26"] = exe });
            // Loading first means the saved file holds the defaults plus the cue path, all written
            // before Entry.Run.
            ConfigManager.Load();
            ConfigManager.Game.CdPath = cue;
            ConfigManager.SaveGame();
            var memory = new PSMemory(0);
            CpuContext reached = null;
            nfs4_main.__HookSlots[EntrySlot] = (c, m) => reached = c;

            Entry.Run(memory, null, "test");

            Assert.NotNull(reached);
            // The stack word 0x001FFFF0 ORed with 0x80000000 gives 0x801FFFF0.
            Assert.Equal(0x801FFFF0u, reached.SP);
            // This checks every 0x3FF-th byte of the 0x7000-byte text against the image after its
            // 0x800-byte header.
            for (int i = 0; i < 0x7000; i += 0x3FF)
                Assert.Equal(exe[0x800 + i], memory.ReadU8(0x801D0000u + (uint)i));
        }

        [Fact]
        public void Main_takes_the_only_cue_in_disc_saves_it_with_the_defaults_and_starts_it()
        {
            string cue = TestDisc.Make(DiscDir, new Dictionary<string, byte[]> { ["SLUS_008.26"] = TestDisc.MainExecutable() });
            bool reached = false;
            nfs4_main.__HookSlots[EntrySlot] = (c, m) => reached = true;

            RunMain();

            Assert.True(reached);
            var settings = File.ReadAllText(ConfigManager.SettingsPath);
            Assert.Contains("pgxp.enable = true", settings);
            Assert.Contains("keys.cross = W, Enter", settings);
            // The path is cleared in memory so the reload proves it came from the file.
            ConfigManager.Game.CdPath = null;
            ConfigManager.Load();
            Assert.Equal(cue, ConfigManager.Game.CdPath);
        }

        [Fact]
        public void Two_cues_pick_none_and_the_start_waits_until_a_disc_is_configured()
        {
            TestDisc.Make(DiscDir, new Dictionary<string, byte[]> { ["SLUS_008.26"] = TestDisc.MainExecutable() }, "a");
            TestDisc.Make(DiscDir, new Dictionary<string, byte[]> { ["SLUS_008.26"] = TestDisc.MainExecutable() }, "b");
            // A short retry lets the waiting start reread the settings quickly.
            RecompOne.Runtime.Runtime.DiscRetry = TimeSpan.FromMilliseconds(50);
            bool reached = false;
            nfs4_main.__HookSlots[EntrySlot] = (c, m) => reached = true;
            // The thread is a background thread so a start that never returns cannot keep the test
            // process alive.
            var main = new System.Threading.Thread(RunMain) { IsBackground = true };

            main.Start();
            System.Threading.Thread.Sleep(500);

            Assert.True(main.IsAlive);
            Assert.Contains("cd.path = \n", File.ReadAllText(ConfigManager.SettingsPath));
            // Configured by hand while the start waits (a later line wins).
            File.AppendAllText(ConfigManager.SettingsPath, $"cd.path = {Path.Combine(DiscDir, "b.cue")}\n");
            // A failed Join within 30 seconds fails the test instead of hanging it.
            Assert.True(main.Join(TimeSpan.FromSeconds(30)));
            Assert.True(reached);
        }
    }
}
