/*
 * Runs an emulated routine that calls ___7tScreen inside its own stack frame, and lets a
 * registered hook replace that routine. Each public entry point reads its hook slot and either
 * calls the installed delegate or falls through to its _Orig body. The _Orig body works on the CPU
 * registers in c and on the memory in m as a PSMemory. Whenever CpuTracking is on, each register
 * or memory step is also reported to PgxpCpu.
 */
using System;
#nullable disable
namespace Recompiled
{
    using static RecompOne.Runtime.Pgxp.Pgxp;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;

    public static partial class nfs4_front
    {
        /// <summary>
        ///  Address: 0x80049CA8
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(812)]
        public static void func_80049CA8(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 812 fully replaces the original body; the original runs only
            // when the slot is empty.
            Action<CpuContext, IMemory> hook = __HookSlots[812];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_80049CA8_Orig(c, m);
        }

        /// <summary>
        ///  Address: 0x80049CA8
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80049CA8_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint temp_t6;
            temp_t6 = c.SP;
            // Reserves a 24-byte stack frame; the caller's RA is kept at offset 16 within it.
            c.SP = c.SP - 24u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, temp_t6);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            // RA is overwritten with a fixed value before the call, which is why it was saved
            // first and is restored afterward.
            c.RA = 2147785912u;
            if (CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            ___7tScreen(c, m);
            // Reloads the caller's RA before releasing the frame; adding back 24 undoes the
            // earlier subtraction, so SP ends equal to its value on entry.
            c.RA = memory.ReadU32(c.SP + 16u);
            if (CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint temp_t6_2;
            temp_t6_2 = c.SP;
            c.SP = c.SP + 24u;
            if (CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, temp_t6_2);
            }
        }

        /// <summary>
        ///  Address: 0x80049CC8
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(813)]
        public static void func_80049CC8(CpuContext c, IMemory m)
        {
            // Same dispatch as above, but using slot 813 and falling through to
            // func_80049CC8_Orig.
            Action<CpuContext, IMemory> hook = __HookSlots[813];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            func_80049CC8_Orig(c, m);
        }

    }
}
