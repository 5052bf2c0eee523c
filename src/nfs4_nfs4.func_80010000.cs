/*
 * Each pair of methods forms an overridable entry point. The public method reads its own element
 * of the shared __HookSlots array. If a delegate is stored there, it runs that delegate with the
 * caller's CpuContext and IMemory in place of the default path. If the slot is null, it falls
 * through to the matching _Orig method, and every _Orig body shown passes the same context and
 * memory to Dispatcher.Call with the one target 0x80055560u. Slot indexes run from 0 to 32 in
 * order, each equal to the method's HookSlot argument, and the slot array is the only state these
 * methods consult.
 */
using System;
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Original function: func_80010000
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(0)]
        public static void func_80010000(CpuContext c, IMemory m)
        {
            // The slot is copied into a local once, so the null test and the call see the same
            // delegate. Reading the array element twice could let another thread clear slot 0
            // between the test and the call, and the call would then throw NullReferenceException.
            Action<CpuContext, IMemory> __hook = __HookSlots[0];

            // A non-null slot replaces the default path rather than wrapping it. A hook that still
            // needs the dispatch must call func_80010000_Orig itself, with the c and m it
            // received.
            if (__hook is not null)
            {
                // The hook gets the caller's objects themselves, so any change it makes to c or m
                // is visible to the caller after this method returns.
                __hook(c, m);
                // This return keeps the default dispatch from also running after the hook. Without
                // it, every hooked call would run both the delegate and func_80010000_Orig.
                return;
            }

            // Reached only when __HookSlots[0] holds null at the moment of the read.
            func_80010000_Orig(c, m);
        }

        // Original function: func_80010000
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010000_Orig(CpuContext c, IMemory m)
        {
            // The method adds no work of its own and passes c and m on unchanged. Any effect of
            // calling func_80010000 unhooked therefore comes from whatever the dispatcher runs for
            // 0x80055560u.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_800128A0
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1)]
        public static void func_800128A0(CpuContext c, IMemory m)
        {
            // Slot 1, matching HookSlot(1). The array index and the attribute argument agree for
            // every method in this file, so keep the two numbers equal when editing either one.
            Action<CpuContext, IMemory> __hook = __HookSlots[1];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Trace with __HookSlots[1] null: func_800128A0 goes to func_800128A0_Orig, then to
            // Dispatcher.Call(c, m, 0x80055560u). That is the same target func_80010000_Orig uses,
            // so the two entry points behave alike until one of them is hooked.
            func_800128A0_Orig(c, m);
        }

        // Original function: func_800128A0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128A0_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_800162D8
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2)]
        public static void func_800162D8(CpuContext c, IMemory m)
        {
            // Slot 2. Because the local is read fresh on each call, storing or clearing slot 2
            // takes effect on the next call to func_800162D8, not on one already past this read.
            Action<CpuContext, IMemory> __hook = __HookSlots[2];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_800162D8_Orig(c, m);
        }

        // Original function: func_800162D8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800162D8_Orig(CpuContext c, IMemory m)
        {
            // Same single dispatch as the other _Orig bodies; changing the address here would
            // change only the unhooked path of func_800162D8.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80016F50
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(3)]
        public static void func_80016F50(CpuContext c, IMemory m)
        {
            // Hooks are per slot. A delegate in slot 3 changes only func_80016F50, while
            // func_8001727C on slot 4 keeps its default path unless slot 4 is set too.
            Action<CpuContext, IMemory> __hook = __HookSlots[3];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Example: with slot 3 null, the call ends in Dispatcher.Call with 0x80055560u,
            // exactly as for slots 0 to 2.
            func_80016F50_Orig(c, m);
        }

        // Original function: func_80016F50
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016F50_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8001727C
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(4)]
        public static void func_8001727C(CpuContext c, IMemory m)
        {
            // Slot 4. The local holds a reference to the delegate, not a copy of the slot, so
            // clearing __HookSlots[4] during the hook's run does not stop that run.
            Action<CpuContext, IMemory> __hook = __HookSlots[4];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8001727C_Orig(c, m);
        }

        // Original function: func_8001727C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001727C_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8001743C
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(5)]
        public static void func_8001743C(CpuContext c, IMemory m)
        {
            // Slot 5, read once into a local for the same reason as slot 0.
            Action<CpuContext, IMemory> __hook = __HookSlots[5];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Only a null slot 5 leads here; a hook that returns normally never reaches this line.
            func_8001743C_Orig(c, m);
        }

        // Original function: func_8001743C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001743C_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80021B70
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(6)]
        public static void func_80021B70(CpuContext c, IMemory m)
        {
            // Slot 6. If the stored delegate throws, the exception propagates out of func_80021B70
            // and the default path does not run.
            Action<CpuContext, IMemory> __hook = __HookSlots[6];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80021B70_Orig(c, m);
        }

        // Original function: func_80021B70
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80021B70_Orig(CpuContext c, IMemory m)
        {
            // Same target 0x80055560u as every _Orig shown, so slot 6 unhooked and slot 5 unhooked
            // reach the same dispatch.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80021C74
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(7)]
        public static void func_80021C74(CpuContext c, IMemory m)
        {
            // Slot 7; the index matches HookSlot(7) above.
            Action<CpuContext, IMemory> __hook = __HookSlots[7];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // With slot 7 null, the chain is func_80021C74, then func_80021C74_Orig, then the
            // dispatcher.
            func_80021C74_Orig(c, m);
        }

        // Original function: func_80021C74
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80021C74_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80021DAC
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(8)]
        public static void func_80021DAC(CpuContext c, IMemory m)
        {
            // Slot 8. The delegate type is Action<CpuContext, IMemory>, so a hook returns nothing;
            // any result it produces must be left in c or m.
            Action<CpuContext, IMemory> __hook = __HookSlots[8];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80021DAC_Orig(c, m);
        }

        // Original function: func_80021DAC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80021DAC_Orig(CpuContext c, IMemory m)
        {
            // Passes on only c and m. Nothing else flows from the hooked method into the dispatch.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_800235F8
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(9)]
        public static void func_800235F8(CpuContext c, IMemory m)
        {
            // Slot 9; same read-once, test, call-or-fall-through order as each method above.
            Action<CpuContext, IMemory> __hook = __HookSlots[9];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_800235F8_Orig(c, m);
        }

        // Original function: func_800235F8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800235F8_Orig(CpuContext c, IMemory m)
        {
            // A hook on slot 9 that wants the default behaviour too can call this method before or
            // after its own work, and the order decides which of the two sees the other's changes
            // to c and m.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80026970
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(10)]
        public static void func_80026970_nfs4(CpuContext c, IMemory m)
        {
            // Slot 10. The method name carries a suffix, and the _Orig counterpart is named with
            // the full name including it.
            Action<CpuContext, IMemory> __hook = __HookSlots[10];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Reached with slot 10 null; it leads on to Dispatcher.Call with 0x80055560u.
            func_80026970_nfs4_Orig(c, m);
        }

        // Original function: func_80026970
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026970_nfs4_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80027AA0
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(11)]
        public static void func_80027AA0(CpuContext c, IMemory m)
        {
            // Slot 11, matching HookSlot(11).
            Action<CpuContext, IMemory> __hook = __HookSlots[11];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80027AA0_Orig(c, m);
        }

        // Original function: func_80027AA0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027AA0_Orig(CpuContext c, IMemory m)
        {
            // Same dispatch target. Calling this directly skips slot 11 entirely, whatever it
            // holds.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80027B18
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(12)]
        public static void func_80027B18(CpuContext c, IMemory m)
        {
            // Slot 12. Being an array element, each slot holds one delegate, and storing a new one
            // replaces the old.
            Action<CpuContext, IMemory> __hook = __HookSlots[12];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Trace with slot 12 null: func_80027B18, then func_80027B18_Orig, then
            // Dispatcher.Call(c, m, 0x80055560u).
            func_80027B18_Orig(c, m);
        }

        // Original function: func_80027B18
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027B18_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80027B38
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(13)]
        public static void func_80027B38(CpuContext c, IMemory m)
        {
            // Slot 13, read into a local before the null test.
            Action<CpuContext, IMemory> __hook = __HookSlots[13];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80027B38_Orig(c, m);
        }

        // Original function: func_80027B38
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80027B38_Orig(CpuContext c, IMemory m)
        {
            // The unhooked path for slot 13 is the same single call as for slot 12.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8002A7B0
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(14)]
        public static void func_8002A7B0(CpuContext c, IMemory m)
        {
            // Slot 14; the attribute argument and this index agree.
            Action<CpuContext, IMemory> __hook = __HookSlots[14];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            // Only a null slot 14 leads here.
            func_8002A7B0_Orig(c, m);
        }

        // Original function: func_8002A7B0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002A7B0_Orig(CpuContext c, IMemory m)
        {
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8002B750
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(15)]
        public static void func_8002B750_nfs4(CpuContext c, IMemory m)
        {
            // Slot 15. This method's name carries the same suffix as slot 10's, and its _Orig name
            // follows it.
            Action<CpuContext, IMemory> __hook = __HookSlots[15];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8002B750_nfs4_Orig(c, m);
        }

        // Original function: func_8002B750
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002B750_nfs4_Orig(CpuContext c, IMemory m)
        {
            // Dispatches to 0x80055560u with the caller's c and m.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8002BA50
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(16)]
        public static void func_8002BA50(CpuContext c, IMemory m)
        {
            // Slot 16. A hook stored here runs instead of func_8002BA50_Orig, not in addition to
            // it.
            Action<CpuContext, IMemory> __hook = __HookSlots[16];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8002BA50_Orig(c, m);
        }

        // Original function: func_8002BA50
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002BA50_Orig(CpuContext c, IMemory m)
        {
            // Same target as every _Orig shown.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8002BB08
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(17)]
        public static void func_8002BB08(CpuContext c, IMemory m)
        {
            // Slot 17, matching HookSlot(17).
            Action<CpuContext, IMemory> __hook = __HookSlots[17];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8002BB08_Orig(c, m);
        }

        // Original function: func_8002BB08
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002BB08_Orig(CpuContext c, IMemory m)
        {
            // Example: with slot 17 null, a call to func_8002BB08 ends here and then in the
            // dispatcher with 0x80055560u.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80032378
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(18)]
        public static void func_80032378(CpuContext c, IMemory m)
        {
            // Slot 18; read once so a concurrent clear cannot null it between the test and the
            // call.
            Action<CpuContext, IMemory> __hook = __HookSlots[18];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80032378_Orig(c, m);
        }

        // Original function: func_80032378
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032378_Orig(CpuContext c, IMemory m)
        {
            // The unhooked path adds nothing beyond the dispatch.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8003244C
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(19)]
        public static void func_8003244C(CpuContext c, IMemory m)
        {
            // Slot 19.
            Action<CpuContext, IMemory> __hook = __HookSlots[19];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8003244C_Orig(c, m);
        }

        // Original function: func_8003244C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003244C_Orig(CpuContext c, IMemory m)
        {
            // Same single dispatch to 0x80055560u.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80032698
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(20)]
        public static void func_80032698(CpuContext c, IMemory m)
        {
            // Slot 20, matching HookSlot(20).
            Action<CpuContext, IMemory> __hook = __HookSlots[20];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80032698_Orig(c, m);
        }

        // Original function: func_80032698
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80032698_Orig(CpuContext c, IMemory m)
        {
            // Reached from func_80032698 only when slot 20 is null.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80034198
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(21)]
        public static void func_80034198(CpuContext c, IMemory m)
        {
            // Slot 21; the return after the hook call keeps this _Orig from running as well.
            Action<CpuContext, IMemory> __hook = __HookSlots[21];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80034198_Orig(c, m);
        }

        // Original function: func_80034198
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80034198_Orig(CpuContext c, IMemory m)
        {
            // Same target as the others.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_800342E8
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(22)]
        public static void func_800342E8(CpuContext c, IMemory m)
        {
            // Slot 22.
            Action<CpuContext, IMemory> __hook = __HookSlots[22];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_800342E8_Orig(c, m);
        }

        // Original function: func_800342E8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800342E8_Orig(CpuContext c, IMemory m)
        {
            // Dispatches with the caller's c and m unchanged.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040004
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(23)]
        public static void func_80040004(CpuContext c, IMemory m)
        {
            // Slot 23. The methods on slots 23 to 30 follow the same pattern, each with its own
            // slot index.
            Action<CpuContext, IMemory> __hook = __HookSlots[23];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040004_Orig(c, m);
        }

        // Original function: func_80040004
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040004_Orig(CpuContext c, IMemory m)
        {
            // Same single dispatch; a hook on slot 23 bypasses it.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040018
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(24)]
        public static void func_80040018(CpuContext c, IMemory m)
        {
            // Slot 24, matching HookSlot(24).
            Action<CpuContext, IMemory> __hook = __HookSlots[24];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040018_Orig(c, m);
        }

        // Original function: func_80040018
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040018_Orig(CpuContext c, IMemory m)
        {
            // Dispatcher.Call with 0x80055560u.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040020
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(25)]
        public static void func_80040020(CpuContext c, IMemory m)
        {
            // Slot 25.
            Action<CpuContext, IMemory> __hook = __HookSlots[25];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040020_Orig(c, m);
        }

        // Original function: func_80040020
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040020_Orig(CpuContext c, IMemory m)
        {
            // Same target as every _Orig in this file.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040024
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(26)]
        public static void func_80040024(CpuContext c, IMemory m)
        {
            // Slot 26. A hook here affects only func_80040024, not the neighbouring methods on
            // slots 25 and 27.
            Action<CpuContext, IMemory> __hook = __HookSlots[26];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040024_Orig(c, m);
        }

        // Original function: func_80040024
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040024_Orig(CpuContext c, IMemory m)
        {
            // Unhooked path for slot 26.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040028
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(27)]
        public static void func_80040028(CpuContext c, IMemory m)
        {
            // Slot 27.
            Action<CpuContext, IMemory> __hook = __HookSlots[27];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040028_Orig(c, m);
        }

        // Original function: func_80040028
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040028_Orig(CpuContext c, IMemory m)
        {
            // Same dispatch with c and m passed through.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_8004002C
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(28)]
        public static void func_8004002C(CpuContext c, IMemory m)
        {
            // Slot 28, matching HookSlot(28).
            Action<CpuContext, IMemory> __hook = __HookSlots[28];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_8004002C_Orig(c, m);
        }

        // Original function: func_8004002C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004002C_Orig(CpuContext c, IMemory m)
        {
            // Reached only when slot 28 is null.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040030
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(29)]
        public static void func_80040030(CpuContext c, IMemory m)
        {
            // Slot 29.
            Action<CpuContext, IMemory> __hook = __HookSlots[29];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040030_Orig(c, m);
        }

        // Original function: func_80040030
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040030_Orig(CpuContext c, IMemory m)
        {
            // Same single call to the dispatcher.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040034
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(30)]
        public static void func_80040034(CpuContext c, IMemory m)
        {
            // Slot 30, read once into the local.
            Action<CpuContext, IMemory> __hook = __HookSlots[30];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040034_Orig(c, m);
        }

        // Original function: func_80040034
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040034_Orig(CpuContext c, IMemory m)
        {
            // Dispatcher.Call with 0x80055560u, like every other _Orig here.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80040FFC
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(31)]
        public static void func_80040FFC(CpuContext c, IMemory m)
        {
            // Slot 31.
            Action<CpuContext, IMemory> __hook = __HookSlots[31];

            if (__hook is not null)
            {
                __hook(c, m);
                return;
            }

            func_80040FFC_Orig(c, m);
        }

        // Original function: func_80040FFC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80040FFC_Orig(CpuContext c, IMemory m)
        {
            // Same target. With slot 31 null, func_80040FFC ends in this dispatch.
            Dispatcher.Call(c, m, 0x80055560u);
        }

        // Original function: func_80041004
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(32)]
        public static void func_80041004(CpuContext c, IMemory m)
        {
            // Slot 32, the highest index used, matching HookSlot(32).
            Action<CpuContext, IMemory> __hook = __HookSlots[32];

            if (__hook is not null)
            {
                // As in every method above, a stored delegate fully replaces the default path for
                // this entry.
                __hook(c, m);
                return;
            }

            // Reached when slot 32 holds null; control goes on to func_80041004_Orig, the default
            // path for this entry.
            func_80041004_Orig(c, m);
        }
    }
}
