// Replacement: finds the recompiled function for a guest address. Overlays register their
// tables by name; the resident ones are searched, and the BIOS vectors go to the BIOS calls.
using System;
using System.Collections.Generic;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch
{
    /// <summary>A piece of the game's code: where it sits on the disc and in memory, and its functions by address.</summary>
    public interface IOverlay
    {
        string Name { get; }
        int LbaStart { get; }
        uint Base { get; }
        uint Size { get; }
        IReadOnlyDictionary<uint, Action<CpuContext, IMemory>> Functions { get; }
    }

    public static class Dispatcher
    {
        static readonly Dictionary<string, IOverlay> registered = new Dictionary<string, IOverlay>();
        // The overlay resident at each base address.
        static readonly Dictionary<uint, IOverlay> resident = new Dictionary<uint, IOverlay>();

        public static void Register(string name, IOverlay overlay) => registered[name] = overlay;

        /// <summary>Makes the named overlay the one resident at its base.</summary>
        public static void Load(string name)
        {
            if (!registered.TryGetValue(name, out var overlay))
                throw new InvalidOperationException($"no overlay named '{name}' is registered");
            resident[overlay.Base] = overlay;
        }

        /// <summary>Called when sectors from the disc land in memory: an overlay whose first
        /// sector is <paramref name="lba"/> and whose base is <paramref name="address"/> becomes resident.</summary>
        public static void OnSectorsLoaded(int lba, uint address)
        {
            foreach (var overlay in registered.Values)
                if (overlay.LbaStart == lba && overlay.Base == address) resident[overlay.Base] = overlay;
        }

        /// <summary>The overlay resident at a base address, or null.</summary>
        public static IOverlay ResidentAt(uint baseAddress) => resident.TryGetValue(baseAddress, out var o) ? o : null;

        /// <summary>Forgets every table and resident overlay.</summary>
        public static void Reset() { registered.Clear(); resident.Clear(); }

        /// <summary>Whether <see cref="Call"/> finds something at this address (a BIOS vector or a
        /// resident function).</summary>
        internal static bool Resolves(uint address)
        {
            if (address == 0xA0 || address == 0xB0 || address == 0xC0) return true;
            foreach (var overlay in resident.Values)
                if (overlay.Functions.ContainsKey(address)) return true;
            return false;
        }

        public static void Call(CpuContext c, IMemory m, uint address)
        {
            switch (address)
            {
                case 0xA0: Bios.Bios.CallA(c, m); return;
                case 0xB0: Bios.Bios.CallB(c, m); return;
                case 0xC0: Bios.Bios.CallC(c, m); return;
            }
            foreach (var overlay in resident.Values)
                if (overlay.Functions.TryGetValue(address, out var function)) { function(c, m); return; }
            throw new InvalidOperationException($"no resident function at 0x{address:X8}");
        }
    }
}
