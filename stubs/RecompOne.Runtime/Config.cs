// Replacement: the settings, kept in one plain file beside the executable (settings.ini, one
// "key = value" a line). A first load writes the defaults.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RecompOne.Runtime.Config
{
    /// <summary>Collects default values for settings (Runtime.Defaults).</summary>
    public sealed class ConfigDefaults
    {
        internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public void Default(string key, object value) => Values[key] = Format(value);
        internal static string Format(object value) => value is bool b ? (b ? "true" : "false") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
    }

    public sealed class GameConfig
    {
        public string CdPath;
    }

    /// <summary>Which keys stand for each pad button.</summary>
    public sealed class KeyBindings
    {
        public static Func<KeyBindings> Default = () => new KeyBindings();

        public string Cross, Square, Circle, Triangle, L1, R1, L2, R2, L3, R3, Start, Select, Up, Down, Left, Right;

        internal static readonly string[] Buttons =
            { "Cross", "Square", "Circle", "Triangle", "L1", "R1", "L2", "R2", "L3", "R3", "Start", "Select", "Up", "Down", "Left", "Right" };

        internal string this[string button]
        {
            get => (string)typeof(KeyBindings).GetField(button).GetValue(this);
            set => typeof(KeyBindings).GetField(button).SetValue(this, value);
        }
    }

    public static class ConfigManager
    {
        public static string SettingsPath = Path.Combine(AppContext.BaseDirectory, "settings.ini");
        public static readonly ConfigDefaults Defaults = new ConfigDefaults();
        public static GameConfig Game = new GameConfig();
        internal static KeyBindings Keys = KeyBindings.Default();

        static Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>Reads the settings file; a missing one is written with the defaults.</summary>
        public static void Load()
        {
            if (!File.Exists(SettingsPath))
            {
                values = new Dictionary<string, string>(Defaults.Values);
                Keys = KeyBindings.Default();
                Game = new GameConfig();
                Save();
            }
            values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(SettingsPath))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0 || line.TrimStart().StartsWith("#")) continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            foreach (var d in Defaults.Values) values.TryAdd(d.Key, d.Value);
            Game = new GameConfig { CdPath = Get("cd.path") };
            Keys = KeyBindings.Default();
            foreach (var b in KeyBindings.Buttons)
                if (values.TryGetValue("keys." + b.ToLowerInvariant(), out var k)) Keys[b] = k;
            Pgxp.Pgxp.CpuTracking = Get("pgxp.enable") == "true";
        }

        /// <summary>Writes the game settings (the disc path) with the others.</summary>
        public static void SaveGame() => Save();

        public static string Get(string key) => values.TryGetValue(key, out var v) && v.Length > 0 ? v : null;

        static void Save()
        {
            values["cd.path"] = Game.CdPath ?? "";
            foreach (var b in KeyBindings.Buttons) values["keys." + b.ToLowerInvariant()] = Keys[b] ?? "";
            File.WriteAllLines(SettingsPath, values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => $"{kv.Key} = {kv.Value}"));
        }
    }
}
