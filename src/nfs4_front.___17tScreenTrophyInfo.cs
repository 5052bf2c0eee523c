/*
 * Runs two screen routines through hook slots 714 and 715: each public entry runs a registered
 * hook in place of its _Orig body. The trophy-info body saves RA in a 24-byte stack frame, calls
 * ___7tScreen with the same context, then restores RA and SP. When Pgxp.CpuTracking is on, each
 * register or memory step is mirrored to PgxpCpu.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(714)]
        public static void ___17tScreenTrophyInfo(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[714];
            // The hook replaces the original body rather than chaining to it.
            if (__hook is not null) { __hook(c, m); return; }
            ___17tScreenTrophyInfo_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___17tScreenTrophyInfo_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
        uint __sp0 = ((uint)(c.SP));
        // RA must be saved at SP+16 because the nested call can overwrite it.
        c.SP = ((uint)(((uint)(c.SP)) - ((uint)(24))));
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, __sp0);
        mem.WriteU32(((uint)(((uint)(c.SP)) + ((uint)(16)))), ((uint)(c.RA)));
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, ((uint)(((uint)(c.SP)) + ((uint)(16)))), ((uint)(c.RA)));
        c.RA = ((uint)(2147752400u));
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        ___7tScreen(c, m);
        // Restoring RA, then popping exactly 24 bytes, leaves the caller's SP and RA unchanged.
        c.RA = mem.ReadU32(((uint)(((uint)(c.SP)) + ((uint)(16)))));
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, ((uint)(((uint)(c.SP)) + ((uint)(16)))), ((uint)(c.RA)));
        var __sp120 = ((uint)(c.SP));
        c.SP = ((uint)(((uint)(c.SP)) + ((uint)(24))));
        if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)24), c.SP, __sp120);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(715)]
        public static void DrawBackground__18tScreenTrackSelect(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[715];
            // Same dispatch as slot 714.
            if (__hook is not null) { __hook(c, m); return; }
            DrawBackground__18tScreenTrackSelect_Orig(c, m);
        }
    }
}
