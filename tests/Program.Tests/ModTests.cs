/*
 * Boots with a mods folder beside the test binaries that holds ExampleMod.dll and a non-mod
 * library copied in as Another.dll. Hook slot 115 throws StopRun, so the run ends at the boot's
 * next call after the mods are loaded. The test then checks that the mod's replacement ran once
 * and that Another.dll was named on stderr, not thrown as an error. Dispose clears main's hook
 * slots and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Recompiled;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Memory;
using Xunit;

namespace Program.Tests
{
    public class ModTests : IDisposable
    {
        const int SpuInitSlot = 115; // [HookSlot(115)] nfs4_main.SpuInit, the boot's next call
        static string ModsDir => Path.Combine(AppContext.BaseDirectory, "mods");

        sealed class StopRun : Exception { }

        public void Dispose()
        {
            Array.Clear(nfs4_main.__HookSlots);
            // The folder is removed so that later runs do not load these DLLs.
            if (Directory.Exists(ModsDir)) Directory.Delete(ModsDir, true);
        }

        [Fact]
        public void A_mod_in_the_mods_folder_replaces_its_function_and_a_non_mod_does_not_stop_the_start()
        {
            Directory.CreateDirectory(ModsDir);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "ExampleMod.dll"), Path.Combine(ModsDir, "ExampleMod.dll"), true);
            // A real assembly that is not a mod, renamed so the stderr message can be matched.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "DiscUtils.Streams.dll"), Path.Combine(ModsDir, "Another.dll"), true);
            string cue = TestDisc.Make(TestDisc.NewDir(), new Dictionary<string, byte[]> { ["SLUS_008.26"] = TestDisc.MainExecutable() });
            ConfigManager.Load();
            ConfigManager.Game.CdPath = cue;
            nfs4_main.__HookSlots[SpuInitSlot] = (c, m) => throw new StopRun();
            var error = new StringWriter();
            var stderr = Console.Error;
            // Stderr is captured so that the message about the non-mod can be checked.
            Console.SetError(error);
            try
            {
                Assert.Throws<StopRun>(() => Entry.Run(new PSMemory(0), null, "test"));
            }
            finally { Console.SetError(stderr); }

            // Single also checks that ExampleMod was loaded only once.
            var mod = AppDomain.CurrentDomain.GetAssemblies().Single(a => a.GetName().Name == "ExampleMod");
            // The mod counts its own calls in a static Calls field.
            Assert.Equal(1, (int)mod.GetType("ExampleMod").GetField("Calls").GetValue(null));
            Assert.Contains("Another.dll", error.ToString());
        }
    }
}
