using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8011F2AC_Orig(CpuContext c, IMemory m) 
        {
            Dispatcher.Call(c, m, 0u);
        }

        // Checks for a mod hook first; falls through to _Orig.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2622)]
        public static void func_801354AC(CpuContext c, IMemory m) 
        {
            // Reading the slot once into __h means a concurrent clear cannot cause a null call. A
            // set hook replaces _Orig entirely.
            if (__HookSlots[2622] is { } __h) { __h(c, m); return; }
            func_801354AC_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801354AC_Orig(CpuContext c, IMemory m) 
        {
            // The dispatch target is whatever c.At holds at this moment.
            Dispatcher.Call(c, m, c.At);
        }

        // Checks for a mod hook first; falls through to _Orig.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2623)]
        public static void func_801354B4(CpuContext c, IMemory m) 
        {
            if (__HookSlots[2623] is { } __h) { __h(c, m); return; }
            func_801354B4_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801354B4_Orig(CpuContext c, IMemory m) 
        {
            return;
        }
        /// <summary>
        /// Length 2626 makes 2624 and 2625 (the two slots of the HookSlots enum) the last valid
        /// slots, so a higher HookSlot index would throw. A null entry means the _Orig routine runs.
        /// </summary>
        public static readonly System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>[] __HookSlots = new System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory>[2626];
    }
}
