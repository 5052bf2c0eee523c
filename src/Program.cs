/*
 * Prepares the port and starts the game. Environment variables switch on trace logging, scripted
 * input and widescreen, PGXP defaults to on, and keyboard bindings are supplied. The config is
 * then loaded, and a disc is searched for when the saved path is missing. The embedded icon is set
 * if present, and Entry.Run is started through Runtime.Run with an optional cue path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Cdrom;
using RecompOne.Runtime.Config;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

class Program
{
    static void Main(string[] args)
    {
        if (Environment.GetEnvironmentVariable("NFS4_TRACE") == "1")
        {
            RecompOne.Runtime.Log.CdOn  = true;
            RecompOne.Runtime.Log.SdkOn = true;
        }

        // Optional scripted controller input (see ScriptedInput).
        string input = Environment.GetEnvironmentVariable("NFS4_INPUT");
        if (!string.IsNullOrEmpty(input)) ScriptedInput.Start(input);

        // Widescreen is on unless NFS4_WIDE is exactly "0", so leaving the variable unset also
        // enables it.
        if (Environment.GetEnvironmentVariable("NFS4_WIDE") != "0")
        {
            Nfs4Port.Enhancements.Widescreen = true;
            RecompOne.Runtime.Hle.Display.SourceAspect = 16f / 9f;
            RecompOne.Runtime.Hle.Display.OutputAspect = 16f / 9f;
        }

        Runtime.Defaults(v => v.Default("pgxp.enable", true));

        // A binding may list several keys separated by commas, as Cross does.
        KeyBindings.Default = () => new KeyBindings
        {
            Cross    = "W, Enter",
            Square   = "S",
            Circle   = "Space",
            Triangle = "C, Backspace",
            L1       = "Q", R1 = "E", L2 = "Z", R2 = "X",
            L3       = "F", R3 = "G",
            Start    = "Escape",
            Select   = "ShiftRight",
            Up       ="Up",
            Down     = "Down",
            Left     = "A, Left",
            Right    = "D, Right",
        };

        ConfigManager.Load();

        var game = ConfigManager.Game;
        if (string.IsNullOrWhiteSpace(game.CdPath) || !File.Exists(game.CdPath))
        {
            // The disc image is looked up in ./disc: a single .chd is taken
            // first, otherwise a single .cue. More than one of a kind is
            // ambiguous and nothing is picked.
            var found = FindDisc(Path.Combine(AppContext.BaseDirectory, "disc"));
            if (found != null)
            {
                game.CdPath = found;
                // A found disc is saved to the game config, so the search is skipped while that
                // file still exists.
                ConfigManager.SaveGame();
            }
        }

        using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("icon.ico"))
        if (stream != null)
        {
            using var memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            Runtime.SetIcon(memoryStream.ToArray());
        }

        var psMemory = new PSMemory(0);
        // A first argument is passed on as the cue path, and without one Entry.Run falls back to
        // Runtime.CdPath.
        string cue   = args.Length > 0 ? args[0] : null;

        Runtime.Run(() => Entry.Run(psMemory, cue, "Need for Speed: High Stakes"));

        // The only disc image in a folder: a .chd, else a .cue.
        static string FindDisc(string dir)
        {
            if (!Directory.Exists(dir)) return null;
            foreach (var ext in new[] { "*.chd", "*.cue" })
            {
                var hits = Directory.GetFiles(dir, ext);
                if (hits.Length == 1) return hits[0];
                // For example, one .chd beside two .cue files gives the .chd, while two .chd files
                // give null without the .cue files being checked.
                if (hits.Length > 1)  return null;
            }
            return null;
        }
    }
}
