// Replacement: the program's host. Stand-in for its window: no window is opened (no renderer is
// rebuilt), so Initialize prints the title and SetIcon keeps the icon.
using System;
using System.IO;
using System.Threading;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime
{
    public static partial class Runtime
    {
        public static string Title { get; private set; }
        public static byte[] Icon { get; private set; }
        public static CpuContext Context { get; private set; }
        public static IMemory Memory { get; private set; }

        /// <summary>How long WaitForValidDisc waits between two looks at the settings.</summary>
        public static TimeSpan DiscRetry = TimeSpan.FromSeconds(2);

        /// <summary>The configured disc image.</summary>
        public static string CdPath => ConfigManager.Game.CdPath;

        /// <summary>Lets the program add its own settings with their default values.</summary>
        public static void Defaults(Action<ConfigDefaults> add) => add(ConfigManager.Defaults);

        public static void Initialize(string title)
        {
            Title = title;
            Console.WriteLine(title);
        }

        public static void SetIcon(byte[] icon) => Icon = icon;

        public static void SetContext(CpuContext c, IMemory m) { Context = c; Memory = m; }

        /// <summary>Returns once the configured disc path names a file; until then says where the
        /// disc goes and looks again.</summary>
        public static void WaitForValidDisc()
        {
            while (true)
            {
                string path = CdPath;
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path)) return;
                Console.WriteLine($"No disc image found. Put one .cue (with its .bin) in {Path.Combine(AppContext.BaseDirectory, "disc")}, " +
                                  $"or set cd.path in {ConfigManager.SettingsPath}.");
                Thread.Sleep(DiscRetry);
                ConfigManager.Load();
            }
        }

        /// <summary>Runs the game and returns when it ends. An exception is printed and the exit code is 1.</summary>
        public static void Run(Action game)
        {
            try { game(); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                Environment.ExitCode = 1;
            }
        }
    }

    /// <summary>Tracing switches: one line per CD call, and one per SDK call.</summary>
    public static class Log
    {
        public static bool CdOn;
        public static bool SdkOn;

        public static void Cd(string line) { if (CdOn) Console.WriteLine("[cd] " + line); }
        public static void Sdk(string line) { if (SdkOn) Console.WriteLine("[sdk] " + line); }
    }

    /// <summary>MIPS register numbers.</summary>
    public static class Register
    {
        public const int V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7;
        public const int S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21;
        public const int Sp = 29, Ra = 31;
    }
}
