using System.Reflection;
using Recompiled;
using RecompOne.Runtime.Modding;

/// <summary>
/// Replaces nfs4_main.func_801D03FC, the boot's first call: it counts the call, then runs the
/// original function.
/// </summary>
public static class ExampleMod
{
    public static int Calls;

    public static void Load()
    {
        // A function's slot is the HookSlot attribute on its wrapper.
        int slot = typeof(nfs4_main).GetMethod(nameof(nfs4_main.func_801D03FC)).GetCustomAttribute<HookSlotAttribute>().SlotIndex;
        nfs4_main.__HookSlots[slot] = (c, m) =>
        {
            Calls++;
            nfs4_main.func_801D03FC_Orig(c, m);
        };
    }
}
