/*
 * Runs track-render setup and teardown as register-level steps on a CpuContext and PSMemory. Each
 * _Orig body reserves a 24-byte stack frame and saves RA in it, then calls its routines in a fixed
 * order, loading RA before each call, and finally restores RA and frees the frame. Each public
 * entry point first reads a delegate from __HookSlots by its slot number and runs that instead of
 * the body when one is set. When Pgxp.CpuTracking is on, each register or memory step is also
 * reported to PgxpCpu, so its tracker follows the same values.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {                // Hooks
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_InitTrackRenderPostSim__Fv_Orig(CpuContext c, IMemory m) {
            // A direct cast, so passing an IMemory that is not a PSMemory throws
            // InvalidCastException before any register changes.
            var memory = (PSMemory)m;  // local variable that caches the cast 'm'
            var addr = c.SP;
            // With SP at 1000 the frame drops it to 976, RA goes to 992, and the matching add at
            // the end brings SP back to 1000; the two adjustments must stay equal or the caller
            // sees a shifted stack.
            c.SP = c.SP-24;
            // PGXP register numbers use MIPS numbering: 29 is SP, 31 is RA, 4 is A0 and 0 is the
            // zero register.
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, addr); }

            // sw    $ra, 0x10($sp)
            memory.WriteU32(c.SP + 16, c.RA);
            // RA is saved first because each call below overwrites it.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

            // sw    $zero, 0xe84($gp)
            memory.WriteU32(c.GP + 3716, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.GP + 3716, 0); }

            // jal    0x001c905c
            c.RA = 2148222168;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Texture_DeInitPaletteSharing__Fv(c, m);
            // jal    0x001c9c80
            c.RA = 2148222176;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CV_InitColorVertices__Fv(c, m);
                            // lw    $ra, 0x10($sp)
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            addr = c.SP;
            c.SP = c.SP+24;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, addr); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1183)]
        public static void Render_KillTrackRender__Fv(CpuContext c, IMemory m) {
            // Slot 1183 is read on every call, so installing or clearing a delegate takes effect
            // on the next call; a set hook replaces the body entirely unless it calls the _Orig
            // method itself.
            Action<CpuContext, IMemory?>? hook = __HookSlots[1183];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Render_KillTrackRender__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_KillTrackRender__Fv_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;  // local variable that caches the cast 'm'
            var addr = c.SP;
            c.SP = c.SP-24;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, addr); }

            // sw    $ra, 0x10($sp)
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

            // jal    0x001c9318
            c.RA = 2148222208;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The teardown routines run strictly in this order, so reordering them changes which
            // state is still present when each one runs.
            Draw_DeInitRenderEngine__Fv(c, m);
            // jal    0x001c91d8
            c.RA = 2148222216;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            DrawC_KillRenderingData__Fv(c, m);
            // jal    0x001c96d4
            c.RA = 2148222224;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Night_KillNightDriving__Fv(c, m);
            // jal    0x001af458
            c.RA = 2148222232;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800E1458(c, m);
            // jal    0x001cf06c
            c.RA = 2148222240;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Souffle_KillTrackSouffle__Fv(c, m);
            // jal    0x001ca228
            c.RA = 2148222248;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Skidmark_KillSkidmark__Fv(c, m);
            // jal    0x001ab7d4
            c.RA = 2148222256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800BC7D4(c, m);
            // jal    0x001d9b68
            c.RA = 2148222264;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CopSpeak_Debug__Fv(c, m);
            // or    $a0, $zero, $zero
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }

            c.RA = 2148222272;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_800BF0E4(c, m);
            // jal    0x001a34d4
            c.RA = 2148222280;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Fog_DeInitFogTriggers__Fv(c, m);
                            // lw    $ra, 0x10($sp)
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            addr = c.SP;
            c.SP = c.SP+24;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, addr); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1184)]
        public static void Render_InitLibRender__Fv(CpuContext c, IMemory m) {
            // Same dispatch as the kill routine, using slot 1184.
            Action<CpuContext, IMemory?>? hook = __HookSlots[1184];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Render_InitLibRender__Fv_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Render_InitLibRender__Fv_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;  // local variable that caches the cast 'm'
            var addr = c.SP;
            c.SP = c.SP-24;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, addr); }

            // sw    $ra, 0x10($sp)
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }

            // jal    0x001c82e8
            c.RA = 2148222312;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The only work in this body is this call; the frame exists just to keep RA across it.
            Draw_InitLibRender__Fv(c, m);
                            // lw    $ra, 0x10($sp)
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            addr = c.SP;
            c.SP = c.SP+24;
            if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, addr); }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1185)]
        public static void StampImage__Fii(CpuContext c, IMemory m) {
            // Slot 1185 decides whether the hook or StampImage__Fii_Orig runs; the hook receives
            // the unchanged context, including any arguments already in registers.
            Action<CpuContext, IMemory?>? hook = __HookSlots[1185];
            if (hook != null) {
                hook(c, m);
                return;
            }
            StampImage__Fii_Orig(c, m);
        }
    }
}
