/*
 * Sets up three font resources for the front end, then tears them down again. The init routine
 * first calls Font_ExitFromGame. It then repeats one sequence three times: sprintf into a stack
 * buffer, loadfileadrz on that buffer, store the returned value in one of three words, and pass it
 * to Font_LoadFont. FeTools_deinit__Fv lets a hook slot replace the teardown; otherwise its _Orig
 * form passes each of the three stored words to purgememadr and then calls Font_DeInit. Every
 * register change is mirrored into PgxpCpu while Pgxp.CpuTracking is on, so that mirroring has to
 * stay next to each assignment.
 */
using System;
using RecompOne.Runtime;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled {
    public static partial class nfs4_front {
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FeTools_init__Fv_Orig(
            CpuContext c,
            IMemory m) {
            // The PSMemory cast throws InvalidCastException if any other IMemory is passed in.
            PSMemory mem = (PSMemory)m;

            // The frame is 280 bytes: RA is saved at SP+276 and S0 at SP+272, and SP+16 holds the
            // name buffer, which leaves 272 - 16 = 256 bytes below the saved S0.
            uint varT7SpPreADDIU = c.SP;
            c.SP = c.SP - 280u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-280)), c.SP, varT7SpPreADDIU);
            }
            mem.WriteU32(c.SP + 276u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 276u, c.RA);
            }
            // S0 is saved because it is overwritten below and put back before returning.
            mem.WriteU32(c.SP + 272u, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 272u, c.S0);
            }
            // RA is given a fixed constant before each call, so the caller's RA survives only in
            // the saved slot at SP+276.
            c.RA = 2147642328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The font exit call comes before any of the three loads.
            nfs4_nfs4.Font_ExitFromGame__Fv(c, m);
            uint varT9SpPreADDIU = c.SP;
            // A0 points at the stack buffer at SP+16, which sprintf fills and loadfileadrz reads.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT9SpPreADDIU);
            }
            // S0 is built from an upper half plus 30496. S0 keeps that value across the later
            // calls, so each round can read S0+132 without rebuilding it.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(16, c.S0);
            }
            uint varV1S0PreADDIU = c.S0;
            c.S0 = c.S0 + 30496u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16, 16, unchecked((short)30496), c.S0, varV1S0PreADDIU);
            }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            // The word at S0+132 is read again before each sprintf rather than kept in a register,
            // so a change made by an earlier call is picked up.
            c.A2 = mem.ReadU32(c.S0 + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 132u, c.A2);
            }
            // The first round passes the upper base plus 5148 in A1; the later rounds use +5160
            // and +5172, 12 bytes apart.
            uint varV1A1PreADDIU = c.A1;
            c.A1 = c.A1 + 5148u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)5148), c.A1, varV1A1PreADDIU);
            }
            c.RA = 2147642356u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            uint varT9SpPreADDIU2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT9SpPreADDIU2);
            }
            // A1 is zero for loadfileadrz in all three rounds.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 2147642368u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.loadfileadrz(c, m);
            // The result in V0 is copied to A0 here because V0 is overwritten with the store base
            // just below; the value stored and the first Font_LoadFont argument both come from A0.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 2, c.A0);
            }
            // The first round passes 960 and 385 in A1 and A2, with A3 zero.
            c.A1 = 960u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 385u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Slot 7260 keeps the first loaded value, which FeTools_deinit__Fv_Orig passes to
            // purgememadr last.
            mem.WriteU32(c.V0 + 7260u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.V0 + 7260u, c.A0);
            }
            c.RA = 2147642396u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Font_LoadFont__FPciic(c, m);
            // The second round rebuilds A0 and A1 because the calls above may have changed them;
            // only S0 and the stack buffer are relied on.
            uint varT7SpPreADDIU2_2 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT7SpPreADDIU2_2);
            }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A2 = mem.ReadU32(c.S0 + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 132u, c.A2);
            }
            uint varT7A1PreADDIU = c.A1;
            c.A1 = c.A1 + 5160u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)5160), c.A1, varT7A1PreADDIU);
            }
            c.RA = 2147642416u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            uint varT7SpPreADDIU3 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT7SpPreADDIU3);
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 2147642428u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.loadfileadrz(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 2, c.A0);
            }
            // The second round passes 896 and 256 to Font_LoadFont.
            c.A1 = 896u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 256u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Slot 7264 holds the second value and is the first one purged in the deinit routine.
            mem.WriteU32(c.V0 + 7264u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.V0 + 7264u, c.A0);
            }
            c.RA = 2147642456u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Font_LoadFont__FPciic(c, m);
            // The third round repeats the pattern with +5172 for A1 and 960 and 256 for
            // Font_LoadFont.
            uint varT7SpPreADDIU4 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT7SpPreADDIU4);
            }
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A2 = mem.ReadU32(c.S0 + 132u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 132u, c.A2);
            }
            uint varT7A1PreADDIU2 = c.A1;
            c.A1 = c.A1 + 5172u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)5172), c.A1, varT7A1PreADDIU2);
            }
            c.RA = 2147642476u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.sprintf(c, m);
            uint varT2SpPreADDIU = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, varT2SpPreADDIU);
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(5, 0, c.A1);
            }
            c.RA = 2147642488u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.loadfileadrz(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = 960u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(5, c.A1);
            }
            c.A2 = 256u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(6, c.A2);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(7, 0, c.A3);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // Slot 7268 holds the third value and is purged second.
            mem.WriteU32(c.V0 + 7268u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.V0 + 7268u, c.A0);
            }
            c.RA = 2147642516u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.Font_LoadFont__FPciic(c, m);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, c.V1);
            }
            // RA and S0 are restored before the last store because that store goes through V1, not
            // S0 or SP.
            c.RA = mem.ReadU32(c.SP + 276u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 276u, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 272u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 272u, c.S0);
            }
            c.V0 = 3u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // Only the low 16 bits of V0 are written, so the halfword at base+7272 ends up as 3.
            mem.WriteU16(c.V1 + 7272u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.V1 + 7272u, c.V0);
            }
            uint varAndSpPreADDIU = c.SP;
            // Releasing the 280 bytes returns SP to its value on entry; callers depend on this
            // balance.
            c.SP = c.SP + 280u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)280), c.SP, varAndSpPreADDIU);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(413)]
        public static void FeTools_deinit__Fv(
            CpuContext c,
            IMemory m) {
            // If slot 413 holds a delegate, it runs instead of FeTools_deinit__Fv_Orig, and none
            // of the purges or Font_DeInit happen unless the hook does them.
            Action<CpuContext, IMemory> hook = __HookSlots[413];
            if (hook != null) {
                hook(c, m);
                return;
            }
            // With no hook installed, the routine below runs directly.
            FeTools_deinit__Fv_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FeTools_deinit__Fv_Orig(
            CpuContext c,
            IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // A0 is loaded from slot 7264 before the frame is made, since this read doesn't touch
            // the stack.
            c.A0 = mem.ReadU32(c.V0 + 7264u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V0 + 7264u, c.A0);
            }
            uint varAdSpPreADDIU = c.SP;
            // A 24-byte frame is reserved, and only SP+16 is used, to hold RA.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, varAdSpPreADDIU);
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 2147642568u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // The purges run in the order 7264, 7268, 7260, which is not the order they were
            // loaded in.
            nfs4_nfs4.purgememadr(c, m);
            // V0 is rebuilt after each call because purgememadr may leave any value in it.
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = mem.ReadU32(c.V0 + 7268u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V0 + 7268u, c.A0);
            }
            c.RA = 2147642584u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.A0 = mem.ReadU32(c.V0 + 7260u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.V0 + 7260u, c.A0);
            }
            c.RA = 2147642600u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            nfs4_nfs4.purgememadr(c, m);
            c.RA = 2147642608u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Font_DeInit is called only after all three values have been handed to purgememadr.
            nfs4_nfs4.Font_DeInit__Fv(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            uint varAnSpPreADDIU = c.SP;
            // Adding back 24 balances the earlier subtraction.
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, varAnSpPreADDIU);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(414)]
        public static void FeTools_FormatMoney__FPcl(
            CpuContext c,
            IMemory m) {
            // Slot 414 works the same way as slot 413: a non-null delegate fully replaces
            // FeTools_FormatMoney__FPcl_Orig for this call.
            Action<CpuContext, IMemory> hook = __HookSlots[414];
            if (hook != null) {
                hook(c, m);
                return;
            }
            FeTools_FormatMoney__FPcl_Orig(c, m);
        }
    }
}
