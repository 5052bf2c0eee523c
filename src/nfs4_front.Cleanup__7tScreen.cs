/*
 * Recompiled MIPS routines for a screen object's shape-file handling, each run against a
 * CpuContext register file and emulated memory. Every public method is a hook wrapper: it runs the
 * hook in its slot if one is installed, otherwise the matching _Orig body. Cleanup starts the
 * permanent and swap loaders with a zero name, then frees the shape records at object offsets 0
 * and 40. Draw calls a function picked from a table reached through the object. AsyncLoadShapeFile
 * releases a shape record's pending load and memory, then may format a path and start a new load
 * whose handle it stores back in the record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Recompiled;

namespace Recompiled
{

    public static partial class nfs4_front
    {

        /// <summary>
        /// Slot 394 in __HookSlots can replace this routine. A non-null hook runs instead of
        /// Cleanup__7tScreen_Orig, not before or after it, so the hook must call _Orig itself if
        /// the original behaviour is still needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(394)]
        public static void Cleanup__7tScreen(CpuContext c, IMemory m)
        {
            var h = __HookSlots[394];
            if (h != null) { h(c, m); return; }
            Cleanup__7tScreen_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__7tScreen_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            uint temp_sp;

            // Sets up a 24-byte guest stack frame, saving S0 at SP+16 and RA at SP+20. S0 keeps
            // the object pointer across the four calls because each callee may overwrite A0. Both
            // registers are reloaded, and SP moved back by the same 24, before returning.
            temp_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
            psm.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psm.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            // A1 is zero for both asynchronous loader calls. A0 is still the object pointer passed
            // in.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // RA is set to the guest return address before each call, so a callee that saves and
            // restores RA sees the value the original code would have produced.
            c.RA = 0x800261D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadPermanentShapeFile__7tScreenPc(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.RA = 0x800261E4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The first FreeShapes call gets the object itself as the shape record (A1 = A0). The
            // second, after A0 is reloaded from S0, gets object + 40. For an object at 0x80100000
            // that is 0x80100028.
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x800261F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FreeShapes__7tScreenR17tShapeInformation(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            {
                var temp_a0 = c.A0;
                c.A1 = c.A0 + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 40, c.A1, temp_a0);
            }
            c.RA = 0x800261FC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FreeShapes__7tScreenR17tShapeInformation(c, m);
            // The saved registers are reloaded from the frame offsets they were stored at on
            // entry.
            c.RA = psm.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = psm.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            {
                var temp_sp_2 = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
            }
        }

        /// <summary>
        /// Hook slot 395. A non-null hook fully replaces Draw__7tScreenb_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(395)]
        public static void Draw__7tScreenb(CpuContext c, IMemory m)
        {
            var h = __HookSlots[395];
            if (h != null) { h(c, m); return; }
            Draw__7tScreenb_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw__7tScreenb_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            uint temp_sp;

            temp_sp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);
            psm.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // A1 carries the boolean argument. Both branches read the table pointer at object +
            // 96. Zero uses the entry at table + 24/28 and non-zero uses the entry at table +
            // 16/20.
            if (c.A1 == 0u)
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                c.V0 = psm.ReadU32(c.V1 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 96u, c.V0);
                // The halfword is sign-extended, so table offsets can be negative. 0xFFF8 becomes
                // 0xFFFFFFF8, which is -8.
                c.A0 = (uint)(short)psm.ReadU16(c.V0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
                c.V0 = psm.ReadU32(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
            }
            else
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                c.V0 = psm.ReadU32(c.V1 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 96u, c.V0);
                c.A0 = (uint)(short)psm.ReadU16(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16u, c.A0);
                c.V0 = psm.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20u, c.V0);
            }
            {
                // The signed offset is added to the object pointer to give the callee's first
                // argument. With A0 = 0x80100000 and an offset of -8, the callee receives
                // 0x800FFFF8.
                var temp_v1_2 = c.V1;
                var temp_a0_2 = c.A0;
                c.A0 = temp_v1_2 + temp_a0_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, temp_v1_2, temp_a0_2);
            }
            c.RA = 0x80026250;
            // V0 holds the guest address read from the table. Dispatcher.Call runs whatever
            // routine is registered for that address.
            Dispatcher.Call(c, m, c.V0);
            c.RA = psm.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            {
                var temp_sp_2 = c.SP;
                c.SP = c.SP + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);
            }
        }

        /// <summary>
        /// Hook slot 396. A non-null hook fully replaces
        /// AsyncLoadShapeFile__7tScreenPcR17tShapeInformation_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(396)]
        public static void AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(CpuContext c, IMemory m)
        {
            var h = __HookSlots[396];
            if (h != null) { h(c, m); return; }
            AsyncLoadShapeFile__7tScreenPcR17tShapeInformation_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AsyncLoadShapeFile__7tScreenPcR17tShapeInformation_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            uint temp_sp;

            // The 160-byte frame holds a scratch buffer at SP+16 up to SP+143, which is 128 bytes,
            // and S0, S1, S2 and RA at SP+144 through SP+156. Incoming arguments move to S2
            // (screen), S1 (name pointer) and S0 (shape record).
            temp_sp = c.SP;
            c.SP = c.SP - 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -160, c.SP, temp_sp);
            psm.WriteU32(c.SP + 152u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 152u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            psm.WriteU32(c.SP + 148u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 148u, c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            psm.WriteU32(c.SP + 144u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 144u, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            // Both branches save RA. Only a zero name pointer also checks the handle at record +
            // 12: if it is non-zero, the handle stays in A0 for cancelasyncload and the field is
            // then cleared.
            if (c.S1 != 0u)
            {
                psm.WriteU32(c.SP + 156u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156u, c.RA);
            }
            else
            {
                psm.WriteU32(c.SP + 156u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 156u, c.RA);
                c.A0 = psm.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 12u, c.A0);
                if (c.A0 != 0u)
                {
                    c.RA = 0x8002629C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.cancelasyncload(c, m);
                    psm.WriteU32(c.S0 + 12u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12u, 0u);
                }
            }
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x800262AC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // CancelAsyncLoad runs on every path, with the screen and record as arguments.
            CancelAsyncLoad__7tScreenR17tShapeInformation(c, m);
            c.A0 = psm.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            // A non-zero word at record + 4 is passed on in A0 to purgememadr, but only when
            // record + 8 is zero. In either case record + 4 is then set to zero, so a later call
            // will not purge the same address again.
            if (c.A0 != 0u)
            {
                c.V0 = psm.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                if (c.V0 == 0u)
                {
                    c.RA = 0x800262D4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.purgememadr(c, m);
                }
                psm.WriteU32(c.S0 + 4u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 4u, 0u);
            }
            // ReadU16 gives a value from 0 to 65535, and the mask clears only bit 0. For example,
            // 0x0007 is written back as 0x0006. The masked value is stored on both paths, before
            // any loading begins.
            c.V0 = psm.ReadU16(c.S0 + 18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 18u, c.V0);
            {
                var temp_v0_4_2 = c.V0;
                c.V0 = c.V0 & 65534u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65534, c.V0, temp_v0_4_2);
            }
            // With a zero name the routine stops after this store, so only the cancel and release
            // steps take effect.
            if (c.S1 == 0u)
            {
                psm.WriteU16(c.S0 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            else
            {
                psm.WriteU16(c.S0 + 18u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                {
                    var temp_s0_4_2 = c.S0;
                    // First sprintf formats into record + 20, using the format at 0x80010000 +
                    // 5028 = 0x800113A4 with the name as its argument.
                    c.A0 = c.S0 + 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 20, c.A0, temp_s0_4_2);
                }
                c.A1 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                {
                    var temp_a1 = c.A1;
                    c.A1 = c.A1 + 5028u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5028, c.A1, temp_a1);
                }
                c.A2 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
                c.RA = 0x80026300;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                {
                    var temp_sp_2 = c.SP;
                    // Second sprintf formats into the stack buffer, using the format at
                    // 0x800113A8. Its arguments are the word loaded from 0x80110000 + 30624 =
                    // 0x801177A0 and the name.
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_2);
                }
                c.A1 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                {
                    var temp_a1_2 = c.A1;
                    c.A1 = c.A1 + 5032u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5032, c.A1, temp_a1_2);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A2 = psm.ReadU32(c.V0 + 30624u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30624u, c.A2);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                c.RA = 0x8002631C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                // A non-zero word at record + 36 skips both loaders, leaving record + 12
                // unchanged.
                c.V0 = psm.ReadU32(c.S0 + 36u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 36u, c.V0);
                if (c.V0 == 0u)
                {
                    // The word at record + 8 chooses the loader. Both branches first store zero at
                    // record + 36.
                    c.A1 = psm.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 8u, c.A1);
                    if (c.A1 == 0u)
                    {
                        psm.WriteU32(c.S0 + 36u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36u, 0u);
                        {
                            var temp_sp_4 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_4);
                        }
                        c.A1 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x80026358;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Zero at record + 8 passes the stack buffer and the constant 16 to
                        // func_800F209C. Its V0 result goes to record + 12, the field that a later
                        // call with a zero name passes to cancelasyncload.
                        nfs4_nfs4.func_800F209C(c, m);
                        psm.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                    }
                    else
                    {
                        psm.WriteU32(c.S0 + 36u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 36u, 0u);
                        {
                            var temp_sp_3 = c.SP;
                            c.A0 = c.SP + 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_3);
                        }
                        c.RA = 0x80026344;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // A non-zero record + 8 value stays in A1 as the second argument to
                        // func_800F2170, with the buffer in A0. The result is stored at record +
                        // 12 as well.
                        nfs4_nfs4.func_800F2170(c, m);
                        psm.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 12u, c.V0);
                    }
                }
            }
            // The four saved registers are restored, and the 160-byte frame is released.
            c.RA = psm.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 156u, c.RA);
            c.S2 = psm.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = psm.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = psm.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            {
                var temp_sp_5 = c.SP;
                c.SP = c.SP + 160u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 160, c.SP, temp_sp_5);
            }
        }

        /// <summary>
        /// Hook slot 397. A non-null hook runs instead of
        /// CancelAsyncLoad__7tScreenR17tShapeInformation_Orig, which AsyncLoadShapeFile reaches
        /// through this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(397)]
        public static void CancelAsyncLoad__7tScreenR17tShapeInformation(CpuContext c, IMemory m)
        {
            var h = __HookSlots[397];
            if (h != null) { h(c, m); return; }
            CancelAsyncLoad__7tScreenR17tShapeInformation_Orig(c, m);
        }
    }
}
