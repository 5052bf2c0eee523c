// Replacement: loads the mods. A mod is an assembly in the mods folder with a public static
// Load() method on any of its public types; Load sets the hook slots it wants (for example
// nfs4_nfs4.__HookSlots[slot] = (c, m) => { ...; nfs4_nfs4.X_Orig(c, m); }).
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RecompOne.Runtime.Modding
{
    public static class ModLoader
    {
        /// <summary>Loads every mod in <paramref name="folder"/> (null: mods/ beside the executable)
        /// and runs its Load(). An absent or empty folder loads nothing; a file that fails to load,
        /// or holds no Load(), is reported by name and the others still load.</summary>
        public static void LoadAll(string folder)
        {
            folder ??= Path.Combine(AppContext.BaseDirectory, "mods");
            if (!Directory.Exists(folder)) return;
            foreach (var file in Directory.GetFiles(folder, "*.dll").OrderBy(f => f, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(file);
                try
                {
                    var load = Assembly.LoadFrom(file).GetExportedTypes()
                        .Select(t => t.GetMethod("Load", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes))
                        .FirstOrDefault(mi => mi != null);
                    if (load == null) { Console.Error.WriteLine($"[mods] {name}: not a mod (no public static Load())"); continue; }
                    load.Invoke(null, null);
                    Console.WriteLine($"[mods] loaded {name}");
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine($"[mods] {name} failed to load: {(e as TargetInvocationException)?.InnerException?.Message ?? e.Message}");
                }
            }
        }
    }
}
