/*
 * Runs a translated MIPS routine for pad serial I/O, reached through a hook-slot wrapper that
 * either calls a registered replacement or the translated body. The body reads a step counter at
 * 0x80008FDC, uses it to pick a function pointer from a table at 0x8000D604, stores the counter
 * plus one, and calls that function through the dispatcher. A negative result is passed to the
 * handler whose address is stored at 0x80008FD8. Otherwise, while the counter is nonzero, it calls
 * setRC2wait and _padClrIntSio0, and calls that handler with -3 when _padClrIntSio0 returns zero.
 * Finally, a counter of 5 or more is decremented. Every register step is mirrored to PgxpCpu when
 * CPU tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2399)]
        public static void _padSioMain(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 2399 fully replaces the translated body, so
            // _padSioMain_Orig does not run in that case.
            var __h = __HookSlots[2399];
            if (__h is not null) { __h(c, m); return; }
            _padSioMain_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _padSioMain_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if the memory object is not a PSMemory.
            var mem = (PSMemory)m;

            // addiu $sp, $sp, -0x18
            c.SP = c.SP - 24u;
            // The PGXP call receives both the new stack pointer and the value before the
            // subtraction.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24u); }
            // lui $a1, 0x8001
            c.A1 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // addiu $a1, $a1, -0x7024
            c.A1 = c.A1 - 28756u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -28756, c.A1, c.A1 + 28756u); }
            // sw $ra, 0x10($sp)
            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }
            // lw $v1, ($a1)
            c.V1 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            // sll $v0, $v1, 2
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, c.V1); }
            // lui $at, 0x8001
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            // addu $at, $at, $v0
            c.At = c.At + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(1, 1, 2, c.At, c.At - c.V0, c.V0); }
            // lw $v0, -0x29fc($at)
            c.V0 = mem.ReadU32(c.At - 10748u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.At - 10748u, c.V0); }
            // addiu $v1, $v1, 0x1
            c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 1, c.V1, c.V1 - 1u); }
            // sw $v1, ($a1)
            mem.WriteU32(c.A1, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A1, c.V1); }
            // jal 0x80025c9c
            c.RA = 2148555328u;
            // The dispatcher runs the routine at the address in V0; RA holds the address to return
            // to.
            Dispatcher.Call(c, m, c.V0);
            // move $a0, $v0
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // bltz $v0, .L8003908C
            if ((int)c.A0 >= 0)
            {
                // lui $v0, 0x8001
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // lw $v0, -0x7024($v0)
                c.V0 = mem.ReadU32(c.V0 - 28756u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 28756u, c.V0); }
                // beqz $v0, .L8003906C
                if (c.V0 != 0u)
                {
                    // addiu $a0, $zero, 0x3c
                    c.A0 = 60u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    // jal 0x80025c60
                    c.RA = 2148555368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    setRC2wait(c, m);
                    // jal 0x80025c20
                    c.RA = 2148555376u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    _padClrIntSio0(c, m);
                    // bnez $v0, .L8003906C
                    if (c.V0 == 0u)
                    {
                        // lui $v0, 0x8001
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        // lw $v0, -0x7028($v0)
                        c.V0 = mem.ReadU32(c.V0 - 28824u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 28824u, c.V0); }
                        // addiu $a0, $zero, -0x3
                        c.A0 = unchecked((uint)(-3));
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        // jal 0x80025c30
                        c.RA = 2148555404u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
                // lui $v1, 0x8001
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                // lw $v1, -0x7024($v1)
                c.V1 = mem.ReadU32(c.V1 - 28756u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V1 - 28756u, c.V1); }
                // slti $v0, $v1, 0x5
                c.V0 = (int)c.V1 < 5 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 5, c.V0, c.V1); }
                // bnez $v0, .L800390A8
                if (c.V0 != 0u)
                {
                    // addiu $v0, $v1, -0x1
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, c.V1); }
                }
                else
                {
                    // addiu $v0, $v1, -0x1
                    c.V0 = c.V1 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, -1, c.V0, c.V1); }
                    // lui $at, 0x8001
                    c.At = 2148794368u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                    // sw $v0, -0x7024($at)
                    mem.WriteU32(c.At - 28756u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.At - 28756u, c.V0); }
                }
            }
            else
            {
                // lui $v0, 0x8001
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // lw $v0, -0x7028($v0)
                c.V0 = mem.ReadU32(c.V0 - 28824u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 28824u, c.V0); }
                // jal 0x80025c90
                c.RA = 2148555460u;
                // The negative result still in A0 is the argument to the handler loaded from
                // 0x80008FD8.
                Dispatcher.Call(c, m, c.V0);
            }
            // lw $ra, 0x10($sp)
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }
            // addiu $sp, $sp, 0x18
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24u); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2400)]
        public static void _padSioRW(CpuContext c, IMemory m)
        {
            // Slot 2400 works the same way for _padSioRW as slot 2399 does for _padSioMain.
            var __h = __HookSlots[2400];
            if (__h is not null) { __h(c, m); return; }
            _padSioRW_Orig(c, m);
        }

    }

}
