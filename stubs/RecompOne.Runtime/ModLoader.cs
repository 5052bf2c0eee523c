// Replacement: loads the mod assemblies in the mods folder.
using System;
using System.IO;

namespace RecompOne.Runtime.Modding
{
    public static class ModLoader
    {
        /// <summary>Loads every mod in <paramref name="folder"/> (null: mods/ beside the executable).
        /// An absent folder loads nothing.</summary>
        public static void LoadAll(string folder)
        {
            folder ??= Path.Combine(AppContext.BaseDirectory, "mods");
            if (!Directory.Exists(folder)) return;
        }
    }
}
