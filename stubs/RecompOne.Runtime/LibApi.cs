// Stand-in for the library's memory-card patches: on the console they rewrite the card routines
// of the BIOS in RAM. This BIOS's card calls are the runtime's own (no card inserted), so there
// is nothing to patch and both calls only return.
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Sdk
{
    public static class LibApi
    {
        /// <summary>_patch_card(): nothing to patch.</summary>
        public static void PatchCard(CpuContext c, IMemory m) { if (Log.SdkOn) Log.Sdk("PatchCard"); }

        /// <summary>_patch_card2(): nothing to patch.</summary>
        public static void PatchCard2(CpuContext c, IMemory m) { if (Log.SdkOn) Log.Sdk("PatchCard2"); }
    }
}
