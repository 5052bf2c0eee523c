/*
 * Runs recompiled MIPS routines as C# methods over a shared CpuContext, which holds the registers,
 * and an IMemory, which holds RAM, so arguments travel in A0–A3 and results come back in V0. Each
 * routine comes as a pair: a public entry looks up its numbered slot in __HookSlots and either
 * runs the installed hook in place of the body or falls through to the _Orig method holding the
 * translated instructions. Routines that call others build a 24-byte stack frame, save RA in it
 * before the nested call and restore it after. Whenever Pgxp.CpuTracking is on, each register or
 * memory change is reported to PgxpCpu right after it happens, with the prior value wherever one
 * is overwritten.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Entry for hook slot 109; a non-null hook fully replaces the body, so the original code
        /// runs only if the hook itself calls _GPU_ResetCallback_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(109)]
        public static void _GPU_ResetCallback(CpuContext c, IMemory m)
        {
            // Reads the slot whose index matches the HookSlot attribute on this method.
            var __hook = __HookSlots[109];
            if (__hook != null) { __hook(c, m); return; }
            _GPU_ResetCallback_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _GPU_ResetCallback_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // Reserves 24 bytes of emulated stack; the same amount is released at the end, so the
            // caller sees SP unchanged.
            var __sp_old = c.SP; c.SP -= 24;
            // The old SP is kept only so the tracker can be given both values, since c.SP has
            // already moved by this point.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __sp_old);
            // 0x801D44E8: addiu        $sp, $sp, -0x18
            // 0x801D44EC: sw           $ra, 0x10($sp)
            ram.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // 0x801D44F0: lui          $a1, 0x801D
            c.A1 = 0x801D0000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            // 0x801D44F4: addiu        $a1, $a1, 0x39D0
            var __old_a1 = c.A1; c.A1 += 0x39D0U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)0x39D0, c.A1, __old_a1);
            // 0x801D44F8: li           $a0, 2
            c.A0 = 0x2U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x801D44FC: jal          DMACallback_main
            c.RA = 0x801D4504U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Called with A0 = 2 and A1 = 0x801D39D0 (0x801D0000 plus 0x39D0 from the two
            // preceding steps); RA was overwritten with this call site's return address just
            // before, which is why the caller's RA was stored at SP+16 first.
            DMACallback_main(c, m);
            // Reloads the caller's return address from the frame; this must come before the SP
            // increment below, because the slot is addressed relative to the current SP.
            c.RA = ram.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            // Releases the 24 bytes reserved on entry, returning SP to the caller's value.
            var __sp_ret = c.SP; c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_ret);
        }
        /// <summary>
        /// Entry for hook slot 110.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(110)]
        public static void func_801D4514(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[110];
            if (__hook != null) { __hook(c, m); return; }
            func_801D4514_Orig(c, m);
        }

        /// <summary>
        /// Fills A2 bytes starting at address A0 with the low byte of A1. On return V0 is
        /// 0xFFFFFFFF in both paths and A0 ends at its start plus A2; when A2 is zero nothing is
        /// written, but the delay-slot subtraction still runs. Example with A2 = 3: V0 starts at 2,
        /// and each pass writes one byte and decrements V0 to 1, 0, then -1, which ends the loop
        /// after three writes; A0 advances after each write, the last time after the break.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D4514_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // 0x801D4514: beqz         $a2, 0x801D4538
            if (c.A2 == 0U)
            {
                // 0x801D4518: addiu        $v0, $a2, -1 (branch delay slot)
                var __old_a2 = c.A2; c.V0 = c.A2 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)-1), c.V0, __old_a2);
            }
            else {
                // 0x801D4518: addiu        $v0, $a2, -1
                var __old_a2 = c.A2; c.V0 = c.A2 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)-1), c.V0, __old_a2);
                // 0x801D451C: li           $v1, -1
                c.V1 = unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // The exit test compares V0 with V1 = -1 rather than with zero, so exactly A2
                // passes run, and A2 is treated as unsigned, so a value such as 0x80000000 loops
                // that many times.
                while (true)
                {
                    // Polls emulated interrupts on every pass, so pending interrupts get serviced
                    // during a long fill rather than only after it.
                    Interrupts.Poll(c, m);
                    // 0x801D4520: sb           $a1, 0($a0)
                    ram.WriteU8(c.A0 + 0, (byte)(c.A1 + 0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A1);
                    // 0x801D4524: addiu        $v0, $v0, -1
                    var __old_v0 = c.V0; c.V0 = c.V0 + unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __old_v0);
                    // 0x801D4528: beq          $v0, $v1, 0x801D4538
                    if (c.V0 == c.V1) break;
                    // 0x801D452C: addiu        $a0, $a0, 1 (branch delay slot)
                    var __old_a0 = c.A0; c.A0 += 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, __old_a0);
                    // 0x801D4530: b            0x801D4520
                }
                // 0x801D452C: addiu        $a0, $a0, 1 (branch delay slot)
                var __old_a0_end = c.A0; c.A0 += 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)1), c.A0, __old_a0_end);
                // 0x801D4538: jr           $ra
            }
        }
        /// <summary>
        /// Entry for hook slot 111.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(111)]
        public static void func_801D4540(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[111];
            if (__hook != null) { __hook(c, m); return; }
            func_801D4540_Orig(c, m);
        }

        /// <summary>
        /// Loads 0xA0 into T2 and 0x49 into T1, then transfers control to address 0xA0 through
        /// Dispatcher.Call with T1 already set. No frame is built and RA is not touched, so the
        /// target returns straight to this routine's caller, and A0–A3 reach it unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D4540_Orig(CpuContext c, IMemory m)
        {
            // 0x801D4540: li           $t2, 0xA0
            c.T2 = 0xA0U; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // li           $t1, 0x49
            c.T1 = 0x49U; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // jr           $t2
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Entry for hook slot 112.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(112)]
        public static void func_801D4550(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[112];
            if (__hook != null) { __hook(c, m); return; }
            func_801D4550_Orig(c, m);
        }
        /// <summary>
        /// Same jump to address 0xA0 as func_801D4540_Orig, differing only in the value 0x2A placed
        /// in T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D4550_Orig(CpuContext c, IMemory m)
        {
            // 0x801D4550: li           $t2, 0xA0
            c.T2 = 0xA0U; if (Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
            // li           $t1, 0x2A
            c.T1 = 0x2AU; if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
            // jr           $t2
            Dispatcher.Call(c, m, c.T2);
        }
        /// <summary>
        /// Entry for hook slot 113.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(113)]
        public static void GetTPage_main(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[113];
            if (__hook != null) { __hook(c, m); return; }
            GetTPage_main_Orig(c, m);
        }

        /// <summary>
        /// Packs four inputs into V0: the low two bits of A0 go to bits 7–8, the low two bits of A1
        /// go to bits 5–6, A2 masked to 10 bits and divided by 64 goes to bits 0–3, bit 8 of A3
        /// goes to bit 4, and bit 9 of A3 goes to bit 11. Each mask comes before its arithmetic
        /// shift, so the shifted values are never negative and sra acts as plain division. Example:
        /// A0 = 1, A1 = 2, A2 = 640, A3 = 0x100 gives 0x80 | 0x40 | 0x10 | 0xA = 0xDA. A1, A2, A3
        /// and V1 are left holding intermediates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTPage_main_Orig(CpuContext c, IMemory m)
        {
            // 0x801D65C0: andi         $v0, $a0, 3
            c.V0 = c.A0 & 0x3U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, (ushort)0x3U, c.V0, c.A0);
            // 0x801D65C4: sll          $v0, $v0, 7
            var __old_v0 = c.V0; c.V0 = c.V0 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, __old_v0);
            // 0x801D65C8: andi         $a1, $a1, 3
            var __old_a1 = c.A1; c.A1 = c.A1 & 0x3U; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)0x3U, c.A1, __old_a1);
            // 0x801D65CC: sll          $a1, $a1, 5
            var __old_a1_2 = c.A1; c.A1 = c.A1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, __old_a1_2);
            // 0x801D65D0: or           $v0, $v0, $a1
            var __old_v0_2 = c.V0; c.V0 = __old_v0_2 | c.A1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, __old_v0_2, c.A1);
            // 0x801D65D4: andi         $v1, $a3, 0x100
            c.V1 = c.A3 & 0x100U; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 7, (ushort)0x100U, c.V1, c.A3);
            // 0x801D65D8: sra          $v1, $v1, 4
            var __old_v1 = c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, __old_v1);
            // 0x801D65DC: or           $v0, $v0, $v1
            var __old_v0_3 = c.V0; c.V0 = __old_v0_3 | c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, __old_v0_3, c.V1);
            // 0x801D65E0: andi         $a2, $a2, 0x3FF
            var __old_a2 = c.A2; c.A2 = c.A2 & 0x3FFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(6, 6, (ushort)0x3FFU, c.A2, __old_a2);
            // 0x801D65E4: sra          $a2, $a2, 6
            var __old_a2_2 = c.A2; c.A2 = (uint)((int)c.A2 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 6, c.A2, __old_a2_2);
            // 0x801D65E8: or           $v0, $v0, $a2
            var __old_v0_4 = c.V0; c.V0 = __old_v0_4 | c.A2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 6, c.V0, __old_v0_4, c.A2);
            // 0x801D65EC: andi         $a3, $a3, 0x200
            var __old_a3 = c.A3; c.A3 = c.A3 & 0x200U; if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, (ushort)0x200U, c.A3, __old_a3);
            // 0x801D65F0: sll          $a3, $a3, 2
            var __old_a3_2 = c.A3; c.A3 = c.A3 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 2, c.A3, __old_a3_2);
            // 0x801D65F4: or           $v0, $v0, $a3
            var __old_v0_5 = c.V0; c.V0 = __old_v0_5 | c.A3; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 7, c.V0, __old_v0_5, c.A3);
            // 0x801D65F8: jr           $ra
        }
        /// <summary>
        /// Entry for hook slot 114.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(114)]
        public static void GetClut_main(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[114];
            if (__hook != null) { __hook(c, m); return; }
            GetClut_main_Orig(c, m);
        }

        /// <summary>
        /// Computes V0 = ((A1 &lt;&lt; 6) | ((A0 &gt;&gt; 4) &amp; 0x3F)) &amp; 0xFFFF. Example: A0
        /// = 320, A1 = 480 gives 0x7800 | 0x14 = 0x7814. Because of the final mask, A1 values of
        /// 1024 or more lose their high bits, and A0 values of 1024 or more wrap, since only six
        /// bits of A0/16 survive. A0 is left holding the masked intermediate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetClut_main_Orig(CpuContext c, IMemory m)
        {
            // 0x801D6600: sll          $v0, $a1, 6
            c.V0 = c.A1 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 6, c.V0, c.A1);
            // 0x801D6604: sra          $a0, $a0, 4
            var __old_a0 = c.A0; c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, __old_a0);
            // 0x801D6608: andi         $a0, $a0, 0x3F
            var __old_a0_2 = c.A0; c.A0 = c.A0 & 0x3FU; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)0x3FU, c.A0, __old_a0_2);
            // 0x801D660C: or           $v0, $v0, $a0
            var __old_v0 = c.V0; c.V0 = __old_v0 | c.A0; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 4, c.V0, __old_v0, c.A0);
            // 0x801D6610: andi         $v0, $v0, 0xFFFF
            var __old_v0_2 = c.V0; c.V0 = c.V0 & 0xFFFFU; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0xFFFFU, c.V0, __old_v0_2);
            // 0x801D6614: jr           $ra
        }
        /// <summary>
        /// Entry for hook slot 115.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(115)]
        public static void SpuInit(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[115];
            if (__hook != null) { __hook(c, m); return; }
            SpuInit_Orig(c, m);
        }

        /// <summary>
        /// Builds a 24-byte frame, saves RA, calls _SpuInit with A0 = 0, then restores RA and
        /// releases the frame; whatever _SpuInit leaves in V0 is passed back untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SpuInit_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            var __sp_old = c.SP; c.SP -= 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __sp_old);
            // 0x801D45C0: addiu        $sp, $sp, -0x18
            // 0x801D45C4: sw           $ra, 0x10($sp)
            ram.WriteU32(c.SP + 16U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16U, c.RA);
            // 0x801D45C8: li           $a0, 0
            c.A0 = 0x0U; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // 0x801D45CC: jal          _SpuInit
            c.RA = 0x801D45D0U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _SpuInit(c, m);
            // Restored before SP moves back, for the same reason as in _GPU_ResetCallback_Orig, so
            // the caller's return address survives the nested call.
            c.RA = ram.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16U, c.RA);
            var __sp_ret = c.SP; c.SP += 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __sp_ret);
        }
        /// <summary>
        /// Entry for hook slot 116; without a hook it falls through to _SpuInit_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(116)]
        public static void _SpuInit(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[116];
            if (__hook != null) { __hook(c, m); return; }
            _SpuInit_Orig(c, m);
        }
    }
}
