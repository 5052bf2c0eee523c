/*
 * Runs routines written against emulated CPU registers and memory, each reached through a public
 * dispatcher that hands control to a hook registered in __HookSlots, if any, and otherwise runs
 * its _Orig body. The _Orig bodies pass arguments in CpuContext registers and keep a 24-byte stack
 * frame holding RA at SP+16 across their calls. When Pgxp.CpuTracking is on, each register change
 * is also reported to PgxpCpu so its tracked values stay in step. MPause_EndPauseMenu__Fv looks up
 * a table word by a stored byte for InGame_ResetPSXController__Fii, and MPause_KillMPause__Fv
 * calls DrawSync_nfs4, optionally ___14tPauseMenuDefs, then TextSys_UnloadWords__Fv.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(953)]
        public static void MPause_EndPauseMenu__Fv(CpuContext c, IMemory m)
        {
            // A registered hook fully replaces the body: the _Orig method is skipped unless the
            // hook calls it itself.
            var slot = __HookSlots[953];
            if (slot != null) { slot(c, m); return; }
            MPause_EndPauseMenu__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MPause_EndPauseMenu__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            { uint __t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __t); } }
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // This byte stays in A0 as the first argument and also picks the table entry: it is
            // shifted left by 2 and added to the table base in V0.
            c.A0 = mem.ReadU8(c.A0 - 5508u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            { uint __t = c.V0; c.V0 = c.V0 + 17572u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)17572), c.V0, __t); } }
            mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            { uint __t = c.A0; c.V1 = c.A0 << (2 & 0x1F); if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 2, c.V1, __t); } }
            { uint __t = c.V1; uint __x = c.V0; c.V1 = __t + __x; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __t, __x); } }
            // For a byte of 3 the entry is at base + 12, so A1 gets the word at base + 108.
            c.A1 = mem.ReadU32(c.V1 + 96u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V1 + 96u, c.A1); }
            // RA is set to a fixed constant before the call, the value the callee sees as its
            // return address.
            c.RA = 2148137448u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            InGame_ResetPSXController__Fii(c, m);
            // RA is reloaded from the frame because the call may change it.
            c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            { uint __t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __t); } }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(954)]
        public static void MPause_KillMPause__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[954];
            if (slot != null) { slot(c, m); return; }
            MPause_KillMPause__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MPause_KillMPause__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            { uint __t = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, __t); } }
            mem.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // Zero in A0 is DrawSync_nfs4's only argument.
            c.A0 = 0u; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.RA = 2148137480u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DrawSync_nfs4(c, m);
            // A0 takes the word at GP + 3332 and keeps it as the first argument if the call below
            // runs.
            c.A0 = mem.ReadU32(c.GP + 3332u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 3332u, c.A0); }
            // When that word is zero, the ___14tPauseMenuDefs call is skipped and control goes
            // straight to TextSys_UnloadWords__Fv.
            if (((c.A0) != (0u))) {
                c.A1 = 3u; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 2148137504u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Called with A0 holding the nonzero word and A1 set to 3.
                ___14tPauseMenuDefs(c, m);
            }
            c.RA = 2148137512u; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextSys_UnloadWords__Fv(c, m);
            c.RA = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            { uint __t = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __t); } }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(955)]
        public static void Newton_AddDamageZone__FP13BO_tNewtonObjiii(CpuContext c, IMemory m)
        {
            // Same dispatch as the other entries, using slot 955.
            var slot = __HookSlots[955];
            if (slot != null) { slot(c, m); return; }
            Newton_AddDamageZone__FP13BO_tNewtonObjiii_Orig(c, m);
        }
    }
}
