/*
 * Runs a block transfer in chunks on the emulated MIPS CPU state. syncblockio_Orig builds a
 * nine-word control block in its own stack frame, starts the first chunk through a function
 * pointer passed by its caller, then loops on Interrupts.Poll and FILE_waitop until the block's
 * remaining count and handle both read zero. synccallback_Orig is given a code and a control block
 * with the same layout; it adds the completed count from FILE_completeop to the block and starts
 * the next chunk of at most 0x2000 while count remains. Both pass each new nonzero handle to
 * FILE_callbackop with the same address constant. Every register or memory step is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is set, and syncblockio and func_800EB204 let a hook in their slot
 * replace the default body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void synccallback_Orig(CpuContext c, IMemory m) {
            // The 0x28-byte frame keeps S0, S1, S2 and RA at SP+0x18 through SP+0x24, and they are
            // restored at the end. SP+0x10 and SP+0x14 are the outgoing stack-argument slots for
            // the dispatched call.
            var mem = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = (uint)((int)c.SP - 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x28), c.SP, var_sp); }
            mem.WriteU32(c.SP + 0x18, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }
            // S0 keeps the second argument, the code compared with 1 after FILE_completeop. S1,
            // and later S2, keep the control block pointer from A2, so it survives the calls.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            mem.WriteU32(c.SP + 0x1C, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            mem.WriteU32(c.SP + 0x24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x24, c.RA); }
            mem.WriteU32(c.SP + 0x20, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x20, c.S2); }
            c.RA = 0x800EB048;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // FILE_completeop receives the caller's A0 unchanged. Its V0 result, the completed
            // count, is moved into A0 and added to the block below.
            FILE_completeop(c, m);
            c.S2 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 17, c.S2); }
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Any code other than 1 ends the transfer by zeroing the handle at +0x20 and the
            // remaining count at +0xC. These are the two words the wait loop in syncblockio_Orig
            // checks.
            if (c.S0 != c.V0) {
                mem.WriteU32(c.S1 + 0x20, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0x20, 0); }
                mem.WriteU32(c.S2 + 0xC, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0xC, 0); }
            } else {
                mem.WriteU32(c.S1 + 0x20, 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0x20, 0); }
                // The completed count is added to the words at +0x8, +0x10 and +0x18. +0x10 starts
                // at zero in syncblockio_Orig and is what that method returns.
                c.V0 = (uint)mem.ReadU32(c.S1 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x8, c.V0); }
                var temp_a0 = c.V0;
                var temp_a1 = c.A0;
                c.V0 = (uint)(temp_a0 + temp_a1);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_a0, temp_a1); }
                mem.WriteU32(c.S1 + 0x8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x8, c.V0); }
                c.V0 = (uint)mem.ReadU32(c.S1 + 0x10);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x10, c.V0); }
                var temp_a0_2 = c.V0;
                var temp_a1_2 = c.A0;
                c.V0 = (uint)(temp_a0_2 + temp_a1_2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_a0_2, temp_a1_2); }
                mem.WriteU32(c.S1 + 0x10, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x10, c.V0); }
                c.V0 = (uint)mem.ReadU32(c.S1 + 0x18);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x18, c.V0); }
                c.V1 = (uint)mem.ReadU32(c.S1 + 0x14);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 0x14, c.V1); }
                var temp_a0_3 = c.V0;
                var temp_a1_3 = c.A0;
                c.V0 = (uint)(temp_a0_3 + temp_a1_3);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, temp_a0_3, temp_a1_3); }
                var temp_a0_4 = c.A0;
                var temp_a1_4 = c.V1;
                // Signed compare of the completed count against the chunk size stored at +0x14. A
                // short result zeroes the remaining count; otherwise the count is subtracted from
                // +0xC. Example: remaining 0x3000 and chunk 0x2000 with 0x2000 completed leaves
                // 0x1000, while 0x800 completed leaves 0.
                c.V1 = (uint)(((int)temp_a0_4 < (int)temp_a1_4) ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 4, 3, c.V1, temp_a0_4, temp_a1_4); }
                if (c.V1 == 0) {
                    mem.WriteU32(c.S1 + 0x18, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x18, c.V0); }
                    c.V0 = (uint)mem.ReadU32(c.S1 + 0xC);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0xC, c.V0); }
                    var temp_v0_2 = c.V0;
                    var temp_a0_5 = c.A0;
                    c.V0 = (uint)(temp_v0_2 - temp_a0_5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, temp_v0_2, temp_a0_5); }
                    mem.WriteU32(c.S1 + 0xC, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0xC, c.V0); }
                } else {
                    mem.WriteU32(c.S1 + 0x18, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x18, c.V0); }
                    mem.WriteU32(c.S1 + 0xC, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 0xC, 0); }
                }
                // A further chunk is only started while the remaining count is positive. Zero or a
                // negative value goes straight to the epilogue without dispatching.
                c.V0 = (uint)mem.ReadU32(c.S2 + 0xC);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0xC, c.V0); }
                if ((int)c.V0 > 0) {
                    c.V0 = (uint)mem.ReadU32(c.S2 + 0xC);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0xC, c.V0); }
                    var temp_v0_3 = c.V0;
                    // The chunk size is the signed min(remaining, 0x2000). With 0x1000 left the
                    // chunk is 0x1000; with 0x3000 left it is 0x2000. The result is written to
                    // +0x14.
                    c.V0 = (uint)(((int)c.V0 < 0x2001) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)0x2001, c.V0, temp_v0_3); }
                    if (c.V0 == 0) {
                        c.V0 = 0x2000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else {
                        c.V0 = 0x2000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = (uint)mem.ReadU32(c.S2 + 0xC);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0xC, c.V0); }
                    }
                    mem.WriteU32(c.S2 + 0x14, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x14, c.V0); }
                    // Stack arguments for the dispatched function: SP+0x10 gets block word +0x0,
                    // and SP+0x14 gets the block pointer itself.
                    c.V0 = (uint)mem.ReadU32(c.S2 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2, c.V0); }
                    mem.WriteU32(c.SP + 0x14, c.S2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x14, c.S2); }
                    mem.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
                    // Register arguments are block words +0x4, +0x8 and +0x18, plus the new chunk
                    // size from +0x14. The target address is block word +0x1C, called through
                    // Dispatcher.Call with RA set to the resume address.
                    c.A0 = (uint)mem.ReadU32(c.S2 + 0x4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 0x4, c.A0); }
                    c.A1 = (uint)mem.ReadU32(c.S2 + 0x8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 0x8, c.A1); }
                    c.V0 = (uint)mem.ReadU32(c.S2 + 0x1C);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 0x1C, c.V0); }
                    c.A2 = (uint)mem.ReadU32(c.S2 + 0x18);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S2 + 0x18, c.A2); }
                    c.A3 = (uint)mem.ReadU32(c.S2 + 0x14);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2 + 0x14, c.A3); }
                    c.RA = 0x800EB108;
                    Dispatcher.Call(c, m, c.V0);
                    // A zero result is stored as the handle and also clears the remaining count,
                    // which ends the transfer. A nonzero result is stored as the new handle and
                    // passed to FILE_callbackop with A1 = 0x800F0000 - 0x4FD8 = 0x800EB028.
                    if (c.V0 == 0) {
                        mem.WriteU32(c.S2 + 0x20, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x20, c.V0); }
                        mem.WriteU32(c.S2 + 0xC, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S2 + 0xC, 0); }
                    } else {
                        mem.WriteU32(c.S2 + 0x20, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 0x20, c.V0); }
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                        c.A1 = 0x800F0000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                        var temp_a1_5 = c.A1;
                        c.A1 -= 0x4FD8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-0x4FD8), c.A1, temp_a1_5); }
                        c.RA = 0x800EB120;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        FILE_callbackop(c, m);
                    }
                }
            }
            c.RA = (uint)mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x24, c.RA); }
            c.S2 = (uint)mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x20, c.S2); }
            c.S1 = (uint)mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1C, c.S1); }
            c.S0 = (uint)mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x18, c.S0); }
            uint temp_sp = c.SP;
            c.SP = (uint)((int)c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x28, c.SP, temp_sp); }
            return;
        }

        [HookSlot(1850)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void syncblockio(CpuContext c, IMemory m) {
            // If a hook is installed in slot 1850, it runs in place of syncblockio_Orig, and
            // syncblockio_Orig is not called at all.
            var hookFn = __HookSlots[1850];
            if (hookFn != null) {
                hookFn(c, m);
                return;
            }
            syncblockio_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void syncblockio_Orig(CpuContext c, IMemory m) {
            // The frame is 0x48 bytes. After the subtraction, SP+0x58 and SP+0x5C are the caller's
            // fifth and sixth argument words. V1 takes the fifth, and T0 takes the sixth, which is
            // the address to dispatch.
            var mem = (PSMemory)m;
            uint var_sp = c.SP;
            c.SP = (uint)((int)c.SP - 0x48);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-0x48), c.SP, var_sp); }
            c.V1 = (uint)mem.ReadU32(c.SP + 0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 0x58, c.V1); }
            c.T0 = (uint)mem.ReadU32(c.SP + 0x5C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 0x5C, c.T0); }
            // Builds the control block at SP+0x18 in the layout synccallback_Orig uses: +0x0 fifth
            // argument, +0x4 A0, +0x8 A1, +0xC remaining A3, +0x10 zeroed total, +0x14 chunk size,
            // +0x18 A2, +0x1C target address, +0x20 handle.
            mem.WriteU32(c.SP + 0x18, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x18, c.V1); }
            mem.WriteU32(c.SP + 0x1C, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 0x1C, c.A0); }
            mem.WriteU32(c.SP + 0x20, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 0x20, c.A1); }
            mem.WriteU32(c.SP + 0x24, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 0x24, c.A3); }
            mem.WriteU32(c.SP + 0x28, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 0x28, 0); }
            mem.WriteU32(c.SP + 0x2C, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 0x2C, c.A3); }
            c.V0 = (uint)mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x2C, c.V0); }
            mem.WriteU32(c.SP + 0x40, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x40, c.RA); }
            mem.WriteU32(c.SP + 0x30, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.SP + 0x30, c.A2); }
            var temp_v0 = c.V0;
            // The first chunk is clamped the same way, with a signed compare. An A3 of 0x5000
            // gives 0x2000 at SP+0x2C, while 0x800 or a negative A3 is kept. The remaining count
            // at SP+0x24 stays unclamped.
            c.V0 = (uint)(((int)temp_v0 < 0x2001) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)0x2001, c.V0, temp_v0); }
            if (c.V0 != 0) {
                mem.WriteU32(c.SP + 0x34, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 0x34, c.T0); }
            } else {
                mem.WriteU32(c.SP + 0x34, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 0x34, c.T0); }
                c.V0 = 0x2000;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.SP + 0x2C, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x2C, c.V0); }
            }
            var temp_sp = c.SP;
            // The dispatched call gets the fifth argument again at SP+0x10 and the block address
            // SP+0x18 at SP+0x14. A0 and A1 are still the caller's values, and A2 and A3 are
            // reloaded from the block.
            c.V0 = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)0x18, c.V0, temp_sp); }
            mem.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 0x10, c.V1); }
            mem.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x14, c.V0); }
            c.A2 = (uint)mem.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 0x30, c.A2); }
            c.A3 = (uint)mem.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 0x2C, c.A3); }
            c.RA = 0x800EB1A4;
            Dispatcher.Call(c, m, c.T0);
            // A zero handle means no operation was registered. No wait happens, and the method
            // returns the total at SP+0x28, which is still zero.
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 0x38, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x38, c.V0); }
            } else {
                mem.WriteU32(c.SP + 0x38, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x38, c.V0); }
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                c.A1 = 0x800F0000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                var temp_a1 = c.A1;
                c.A1 -= 0x4FD8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-0x4FD8), c.A1, temp_a1); }
                c.RA = 0x800EB1BC;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                FILE_callbackop(c, m);
                // Each pass runs Interrupts.Poll and then FILE_waitop on the current handle. The
                // loop exits only when the remaining count at SP+0x24 and the handle at SP+0x38
                // both read zero. Inside the loop this method writes neither word, so only code
                // reached from those calls can end it.
                while (true) {
                    c.V0 = (uint)mem.ReadU32(c.SP + 0x24);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x24, c.V0); }
                    if (c.V0 == 0) {
                        c.V0 = (uint)mem.ReadU32(c.SP + 0x38);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x38, c.V0); }
                        if (c.V0 == 0) {
                            break;
                        }
                    }
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)mem.ReadU32(c.SP + 0x38);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 0x38, c.A0); }
                    c.RA = 0x800EB1D0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    FILE_waitop(c, m);
                }
            }
            // V0 returns the block's +0x10 total, which starts at zero here and is only increased
            // by additions to that offset made elsewhere.
            c.V0 = (uint)mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0x28, c.V0); }
            c.RA = (uint)mem.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x40, c.RA); }
            uint temp_sp_2 = c.SP;
            c.SP = (uint)((int)c.SP + 0x48);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)0x48, c.SP, temp_sp_2); }
            return;
        }

        [HookSlot(1851)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800EB204(CpuContext c, IMemory m) {
            // A hook in slot 1851 replaces func_800EB204_Orig in the same way that slot 1850
            // replaces syncblockio_Orig.
            var hookFn = __HookSlots[1851];
            if (hookFn != null) {
                hookFn(c, m);
                return;
            }
            func_800EB204_Orig(c, m);
        }
    }
}
