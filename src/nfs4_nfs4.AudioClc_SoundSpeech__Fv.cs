/*
 * Two entry points each check a numbered hook slot and, if a hook is installed, run it in place of
 * the built-in routine. The sound-and-speech routine reserves a 24-byte stack frame, saves the
 * caller's RA, calls three routines in a fixed order, then restores RA and frees the frame. While
 * Pgxp CPU tracking is on, each register and memory step is mirrored into the tracker.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Numerics;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(492)]
        public static void AudioClc_SoundSpeech__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[492];
            // A non-null hook fully replaces the original routine, which is then not called at
            // all.
            if (hook != null) { hook(c, m); return; }
            AudioClc_SoundSpeech__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioClc_SoundSpeech__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory pm = (PSMemory)m;
            uint _sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Addi(29, 29, -24, c.SP, _sp);
            // RA is saved at SP+16 because each following call overwrites it, and it is read back
            // after the last call.
            pm.WriteU32(unchecked(c.SP + 16u), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Sw(31, unchecked(c.SP + 16u), c.RA);
            c.RA = 2147969904u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
            AudioCmn_SetLevels__Fv(c, m);
            c.RA = 2147969912u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
            Speech_Server__Fv(c, m);
            c.RA = 2147969920u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Const(31, c.RA);
            func_8009B57C(c, m);
            c.RA = pm.ReadU32(unchecked(c.SP + 16u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Lw(31, unchecked(c.SP + 16u), c.RA);
            uint _sp2 = c.SP;
            // Adding 24 undoes the subtraction at entry, so SP leaves with the same value it had
            // on entry.
            c.SP = unchecked(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) Addi(29, 29, 24, c.SP, _sp2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(493)]
        public static void func_80076B90(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[493];
            // Slot 493 follows the same rule as slot 492 above.
            if (hook != null) { hook(c, m); return; }
            func_80076B90_Orig(c, m);
        }
    }
}
