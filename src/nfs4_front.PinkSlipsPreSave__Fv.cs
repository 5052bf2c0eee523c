/*
 * Runs the pink-slips pre-save step and the generic save routine it calls, both emulated on a
 * `CpuContext` register file and `PSMemory`. `PinkSlipsPreSave__Fv_Orig` checks a cheat flag, asks
 * a yes/no question in a dialog built on its own stack frame, and on a yes calls
 * `GenericMenuSaveGame__Fi` with 1. The save routine shows a dialog at offset 720 inside the
 * structure whose pointer is read from base+6568. It waits on that structure, calls the save
 * helpers, hides the dialog and returns a status in V0. Each register or memory step is mirrored
 * into `PgxpCpu` when `Pgxp.CpuTracking` is on. Every routine saves the callee-saved registers it
 * uses on the emulated stack and restores them before returning.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class nfs4_front {

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(476)]
        public static void PinkSlipsPreSave__Fv(CpuContext c, IMemory m) {
            // Slot 476 holds an optional replacement delegate; when set, it runs instead of
            // `PinkSlipsPreSave__Fv_Orig` and the body is skipped entirely.
            var h = __HookSlots[476];
            if (h != null) { h(c, m); return; }
            PinkSlipsPreSave__Fv_Orig(c, m);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(477)]
        public static void func_8002CC04(CpuContext c, IMemory m) {
            // Same dispatch as above for slot 477, which falls back to `func_8002CC04_Orig`.
            var h = __HookSlots[477];
            if (h != null) { h(c, m); return; }
            func_8002CC04_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GenericMenuSaveGame__Fi_Orig(CpuContext c, IMemory m) {
            // The cast assumes the runtime always passes a `PSMemory`; any other `IMemory` throws
            // here.
            var mem = (PSMemory)m;
            uint prev = c.SP;
            // The 32-byte frame holds S0, S1, S2 and RA at SP+16, +20, +24 and +28, and the
            // epilogue reads them back from the same slots.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, prev);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 keeps the integer argument so the branch below can test it after the calls have
            // clobbered A0.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568u, c.A0);
            c.V1 = mem.ReadU32(c.V0 + 11648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 11648u, c.V1);
            c.V0 = 639u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // Writes 639 into the word at +1412 of the object pointed to by base+11648; the same
            // word is reset to 0xFFFFFFFF after the save call below.
            mem.WriteU32(c.V1 + 1412u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 1412u, c.V0);
            c.RA = 2147666516u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80013894(c, m);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 + 7944u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7944u, c.V0);
            // S2 records whether `func_800347D4` ran, so that `func_80034938` is called later only
            // in that case.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            // The dialog path runs when the flag at base+7944 is zero or the argument is nonzero;
            // `PinkSlipsPreSave__Fv_Orig` passes 1, so from there this branch is always taken.
            if (c.V0 == 0u || c.S0 != 0u)
            {
                c.S0 = mem.ReadU32(c.S1 + 6568u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 6568u, c.S0);
                c.A0 = 643u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                prev = c.S0;
                // S0 now points at the dialog embedded 720 bytes into the structure, and text word
                // 643 is stored into its +144 field before it is displayed.
                c.S0 = c.S0 + 720u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)720, c.S0, prev);
                c.RA = 2147666560u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // jal TextSys_Word__Fi
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = mem.ReadU32(c.S1 + 6568u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568u, c.A0);
                mem.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                prev = c.A0;
                c.A0 = c.A0 + 720u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)720, c.A0, prev);
                c.RA = 2147666576u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Display__11tDialogBase(c, m);

                // Busy-waits until the word at +852 of the base+6568 structure equals exactly 1.
                // The XOR with 1 gives zero only for that value, and any other value calls
                // `func_80013894` again. Interrupts are polled each pass so the emulated state can
                // change.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU32(c.S1 + 6568u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 6568u, c.A0);
                    c.V0 = mem.ReadU32(c.A0 + 852u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 852u, c.V0);
                    prev = c.V0;
                    c.V0 = c.V0 ^ 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, prev);
                    if (c.V0 == 0u) break;
                    c.RA = 2147666612u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80013894(c, m);
                }
                c.RA = 2147666628u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80013894(c, m);
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(c.V0 + 7944u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7944u, c.V0);
                // The flag at base+7944 is read again after the wait; only if it is still zero
                // does `func_800347D4` run with arguments (1, 0) and S2 become 1.
                if (c.V0 == 0u)
                {
                    c.S2 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    c.A1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.RA = 2147666664u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800347D4(c, m);
                }
            }

            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147666672u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = 0 on both paths. Its V0 is kept in S0 and becomes this routine's
            // return value.
            func_80034AC8(c, m);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = mem.ReadU32(c.V1 + 11648u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 11648u, c.A0);
            c.V1 = uint.MaxValue;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            // Restores the +1412 word to 0xFFFFFFFF, replacing the 639 written before the wait.
            mem.WriteU32(c.A0 + 1412u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 1412u, c.V1);
            if (c.S2 != 0u)
            {
                c.RA = 2147666704u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80034938(c, m);
            }
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 + 6568u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 6568u, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 720u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)720, c.A0, prev);
            c.RA = 2147666720u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The dialog at +720 is hidden on every path, including when the branch above skipped
            // `Display__11tDialogBase`.
            Hide__11tDialogBase(c, m);
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PinkSlipsPreSave__Fv_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            uint prev = c.SP;
            // The 200-byte frame stores RA, S1 and S0 at SP+192, +188 and +184. SP+16 up to SP+184
            // holds the stack-allocated `tDialogYesNo`.
            c.SP = c.SP - 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-200), c.SP, prev);
            mem.WriteU32(c.SP + 192u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 192u, c.RA);
            mem.WriteU32(c.SP + 188u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 188u, c.S1);
            mem.WriteU32(c.SP + 184u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 184u, c.S0);
            c.RA = 2147666768u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // jal FECheat_IsTheUserACryBabyCheater__Fv
            FECheat_IsTheUserACryBabyCheater__Fv(c, m);
            prev = c.V0;
            // After the XOR, V0 is zero only when the cheat check returned exactly 1. In that case
            // the routine returns 1 at once without showing a dialog.
            c.V0 = c.V0 ^ 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, prev);
            // S1 starts as 1. It serves both as the "yes" value compared against the dialog result
            // and as the default return when the answer is neither yes nor -1.
            c.S1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            if (c.V0 == 0u)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                prev = c.SP;
                c.S0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)16, c.S0, prev);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147666792u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Constructs the yes/no dialog in place at SP+16. Its fields +96, +144, +160, +164
                // and the halfword at +136 are then filled before `Run__18tDialogInteractive`.
                __12tDialogYesNo(c, m);
                c.A0 = 628u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 680u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)680, c.V0, prev);
                mem.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                c.RA = 2147666812u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                mem.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                c.V0 = 802u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 160u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
                c.V0 = 803u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 164u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
                mem.WriteU16(c.S0 + 136u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 136u, 0u);
                c.RA = 2147666844u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Run__18tDialogInteractive(c, m);
                prev = c.V0;
                // The shift pair sign-extends the low 16 bits of the dialog result. For example,
                // 0x0000FFFF becomes 0xFFFFFFFF (-1), while 1 stays 1.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, prev);

                bool cancelled = false;
                // A result of 1 calls the save routine with argument 1 and returns its status.
                // Only -1 counts as cancelled, and any other value returns the default 1 held in
                // S1.
                if (c.V1 == c.S1)
                {
                    c.A0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 2147666900u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Goes through the hookable `GenericMenuSaveGame__Fi` entry, so a replacement
                    // installed there also applies to this call.
                    GenericMenuSaveGame__Fi(c, m);
                    c.S1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                }
                else
                {
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    cancelled = c.V1 == c.V0;
                }
                prev = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);

                if (cancelled)
                {
                    // Both branches call `___7tScreen` on the stack dialog with A1 = 2 before the
                    // frame is released. Because A0 = SP+16 equals S0, the two calls receive the
                    // same object.
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147666884u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ___7tScreen(c, m);
                    // A cancelled dialog makes the routine return 0.
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                }
                else
                {
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2147666916u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    ___7tScreen(c, m);
                    // Returns the save status, or 1 when the dialog answer was neither 1 nor -1.
                    c.V0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 17, c.V0);
                }
            }
            // The early-return path for the cheat check also reaches this epilogue, so every exit
            // restores RA, S1 and S0 and pops the 200-byte frame.
            c.RA = mem.ReadU32(c.SP + 192u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 192u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 188u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 188u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 200u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)200, c.SP, prev);
        }
    }
}
