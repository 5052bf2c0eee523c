/*
 * Looks up a sim object for a list and index and fills a caller's coorddef buffer with its
 * collision points, writing the point count through an int pointer. The count is 1 when it copies
 * the object's first three words, or 3 when it calls CalcObjExtentPoints for a matching instance.
 * The same value is also left in $v0, or -1 when no sim object is found. The other methods manage
 * a 450-word pointer table at 0x80117018. InitStatus zeroes the table, and func_800A5DCC visits
 * each non-null entry, calls through it and clears it. The public wrappers hand control to a
 * registered hook-slot delegate when one exists, otherwise to the unhooked body. All state lives
 * in the CpuContext registers and emulated memory, and each register change is mirrored to PGXP
 * when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        ///     Object::GetPointsCollisionData(Object_tSimObjList *, int, int *, coorddef *)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_GetPointsCollisionData__FP18Object_tSimObjListiPiP8coorddef_Orig(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this PSMemory view of the memory interface,
            // so guest addresses such as 0x8013E79C are read from emulated memory.
            var p = (PSMemory)m;
            // addiu       $sp, $sp, -0x28
            {
                var tmp = c.SP;
                // Opens a 40-byte frame. $s0–$s2 and $ra are saved at offsets 24–36. Offset 16 is
                // a scratch word that GetSimObj fills through its int* argument.
                c.SP = (uint)c.SP - 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, tmp);
            }
            // or          $v0, $a0, $zero
            c.V0 = c.A0;
            // These three moves swap $a0 and $a1 through $v0, so GetSimObj receives the int first
            // and the list pointer second, the reverse of this method's own argument order.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // or          $a0, $a1, $zero
            c.A0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 5, c.A0);
            // or          $a1, $v0, $zero
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // sw          $s1, 0x1c($sp)
            p.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            // or          $s1, $a2, $zero
            c.S1 = c.A2;
            // The count pointer and the coorddef buffer pointer go into callee-saved $s1 and $s2
            // so they survive the three calls below. Their caller's values were already stored in
            // the frame.
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            // addiu       $a2, $sp, 0x10
            {
                var tmp = c.SP;
                // $a2 points GetSimObj at the scratch word at $sp+16, which is read back after the
                // call.
                c.A2 = (uint)c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, tmp);
            }
            // sw          $s2, 0x20($sp)
            p.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            // or          $s2, $a3, $zero
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            // sw          $ra, 0x24($sp)
            p.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            // sw          $s0, 0x18($sp)
            p.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // jal         GetSimObj__FiP18Object_tSimObjListPi
            c.RA = 0x800A5C98;
            // $ra is loaded with the return address before the call, so anything that inspects $ra
            // during GetSimObj sees the expected return point.
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetSimObj__FiP18Object_tSimObjListPi(c, m);
            // or          $s0, $v0, $zero
            c.S0 = c.V0;
            // $s0 keeps the returned object pointer. Zero means no object: the method then leaves
            // -1 in $v0 and writes a count of 0, skipping both the instance lookup and the buffer.
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            if (c.S0 == 0)
            {
                // addiu       $v0, $zero, -0x1
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sw          $zero, 0x0($s1)
                p.WriteU32(c.S1, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
            }
            else
            {
                // addiu       $v0, $zero, -0x1
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // lw          $v1, 0x10($sp)
                c.V1 = p.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 16u, c.V1);
                // Any scratch value n other than -1 selects a 112-byte record in the table whose
                // base is the word at 0x8013E79C, and the group pointer is read from offset 0x40
                // of that record. The shifts compute (8n - n) << 4, so n = 2 gives an offset of
                // 224.
                if (c.V1 != c.V0)
                {
                    // sll         $v0, $v1, 3
                    {
                        var tmp = c.V1;
                        c.V0 = (uint)(tmp << 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, tmp);
                    }
                    // subu        $v0, $v0, $v1
                    {
                        var tmpc = c.V0;
                        var tmpd = c.V1;
                        c.V0 = (uint)(tmpc - tmpd);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmpc, tmpd);
                    }
                    // sll         $v0, $v0, 4
                    {
                        var tmp = c.V0;
                        c.V0 = (uint)(tmp << 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, tmp);
                    }
                    // lui         $v1, 0x8014
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lw          $v1, -0x1864($v1)
                    c.V1 = p.ReadU32(c.V1 - 6244u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
                    // lbu         $a1, 0x12($s0)
                    c.A1 = p.ReadU8(c.S0 + 18u);
                    // The byte at offset 0x12 of the sim object is the serial number passed to
                    // FindObjInstanceFromSerialNum on both branches. Byte loads only invalidate
                    // PGXP tracking for $a1.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // addu        $v0, $v0, $v1
                    {
                        var tmpc = c.V0;
                        var tmpd = c.V1;
                        c.V0 = (uint)(tmpc + tmpd);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpc, tmpd);
                    }
                    // lw          $a0, 0x40($v0)
                    c.A0 = p.ReadU32(c.V0 + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 64u, c.A0);
                }
                else
                {
                    // sll         $v0, $v1, 3
                    {
                        var tmp = c.V1;
                        c.V0 = (uint)(tmp << 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, tmp);
                    }
                    // lbu         $a1, 0x12($s0)
                    c.A1 = p.ReadU8(c.S0 + 18u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    // or          $a0, $zero, $zero
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                }
                // jal         FindObjInstanceFromSerialNum__FP5Groupi
                c.RA = 0x800A5CE4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FindObjInstanceFromSerialNum__FP5Groupi(c, m);
                // or          $a3, $v0, $zero
                c.A3 = c.V0;
                // $a3 holds the found instance. $a0 is set to 5 before the null test because the
                // instance path compares the instance's byte at offset 2 against it.
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
                // addiu       $a0, $zero, 0x5
                c.A0 = (uint)((int)0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // With no instance, the count is 1 and the first three words (12 bytes) of the sim
                // object are copied into the coorddef buffer. $v0 also ends as 1.
                if (c.A3 == 0)
                {
                    // addiu       $v0, $zero, 0x1
                    c.V0 = (uint)((int)0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // sw          $v0, 0x0($s1)
                    p.WriteU32(c.S1, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    // lw          $t0, 0x0($s0)
                    c.T0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                    // lw          $t1, 0x4($s0)
                    c.T1 = p.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 4u, c.T1);
                    // lw          $t2, 0x8($s0)
                    c.T2 = p.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 8u, c.T2);
                    // sw          $t0, 0x0($s2)
                    p.WriteU32(c.S2, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S2, c.T0);
                    // sw          $t1, 0x4($s2)
                    p.WriteU32(c.S2 + 4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2 + 4u, c.T1);
                    // sw          $t2, 0x8($s2)
                    p.WriteU32(c.S2 + 8u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S2 + 8u, c.T2);
                }
                else
                {
                    // lh          $v0, 0x6($a3)
                    c.V0 = unchecked((uint)(short)p.ReadU16(c.A3 + 6u));
                    // For a found instance, the signed halfword at offset 6 indexes a word table
                    // whose base is read from 0x8013E7BC. Entry k is at base + 4k, so k = 3 reads
                    // base + 12, and a negative k reads below the base. The entry is needed only
                    // by the extent path.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A3 + 6u, c.V0);
                    // lui         $v1, 0x8014
                    c.V1 = 2148794368;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // lw          $v1, -0x1844($v1)
                    c.V1 = p.ReadU32(c.V1 - 6212u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6212u, c.V1);
                    // sll         $v0, $v0, 2
                    {
                        var tmp = c.V0;
                        c.V0 = (uint)(tmp << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp);
                    }
                    // addu        $v0, $v0, $v1
                    {
                        var tmpc = c.V0;
                        var tmpd = c.V1;
                        c.V0 = (uint)(tmpc + tmpd);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmpc, tmpd);
                    }
                    // lbu         $v1, 0x2($a3)
                    c.V1 = p.ReadU8(c.A3 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // lw          $a1, 0x0($v0)
                    c.A1 = p.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0, c.A1);
                    // addiu       $v0, $zero, 0x1
                    c.V0 = (uint)((int)0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // calcExtent becomes true only when the byte at offset 2 equals 5 and the byte
                    // at offset 0x23 is zero. $v0 is set to 1 in every case so the fallback branch
                    // can store it as the count.
                    var calcExtent = false;
                    if (c.V1 == c.A0)
                    {
                        // lbu         $v0, 0x23($a3)
                        c.V0 = p.ReadU8(c.A3 + 35u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        calcExtent = c.V0 == 0;
                        // addiu       $v0, $zero, 0x1
                        c.V0 = (uint)((int)0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    if (calcExtent)
                    {
                        // or          $a0, $s0, $zero
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // addiu       $a1, $a1, 0x4
                        {
                            var tmp = c.A1;
                            c.A1 = (uint)c.A1 + 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, tmp);
                        }
                        // or          $a2, $s2, $zero
                        c.A2 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                        // addiu       $a3, $a3, 0x14
                        {
                            var tmp = c.A3;
                            c.A3 = (uint)c.A3 + 20u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)20, c.A3, tmp);
                        }
                        // jal         CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat
                        c.RA = 0x800A5D38;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CalcObjExtentPoints__FP8coorddefP8CCOORD16T0P5tQuat(c, m);
                        // addiu       $v0, $zero, 0x3
                        c.V0 = (uint)((int)0 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // sw          $v0, 0x0($s1)
                        p.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    }
                    else
                    {
                        // lw          $t0, 0x0($s0)
                        c.T0 = p.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S0, c.T0);
                        // lw          $t1, 0x4($s0)
                        c.T1 = p.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S0 + 4u, c.T1);
                        // lw          $t2, 0x8($s0)
                        c.T2 = p.ReadU32(c.S0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.S0 + 8u, c.T2);
                        // sw          $t0, 0x0($s2)
                        p.WriteU32(c.S2, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S2, c.T0);
                        // sw          $t1, 0x4($s2)
                        p.WriteU32(c.S2 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.S2 + 4u, c.T1);
                        // sw          $t2, 0x8($s2)
                        p.WriteU32(c.S2 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.S2 + 8u, c.T2);
                        // sw          $v0, 0x0($s1)
                        p.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                    }
                }
            }
            // lw          $ra, 0x24($sp)
            c.RA = p.ReadU32(c.SP + 36u);
            // The saved registers are restored from the frame. $v0 is left as the chosen path set
            // it: -1 without a sim object, otherwise the same 1 or 3 written through the count
            // pointer.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            // lw          $s2, 0x20($sp)
            c.S2 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
            // lw          $s1, 0x1c($sp)
            c.S1 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            // lw          $s0, 0x18($sp)
            c.S0 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            // jr          $ra
            // addiu       $sp, $sp, 0x28
            {
                var tmp = c.SP;
                // The jr and its delay-slot addiu become a frame pop followed by a normal C#
                // return to the caller.
                c.SP = (uint)c.SP + 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, tmp);
            }
        }

        /// <summary>
        ///     Object::InitStatus()
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1010)]
        public static void Object_InitStatus__Fv(CpuContext c, IMemory m)
        {
            // If a delegate is registered in hook slot 1010 it runs instead, and the unhooked body
            // is skipped entirely. Otherwise the body runs with the same context and memory.
            var slot = __HookSlots[1010];
            if (slot != null) { slot(c, m); return; }
            Object_InitStatus__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_InitStatus__Fv_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // addiu       $v1, $zero, 0x1C1
            c.V1 = (uint)((int)0 + 449);
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // lui         $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // addiu       $v0, $v0, 0x7018
            {
                var tmp = c.V0;
                c.V0 = (uint)c.V0 + 28696u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)28696), c.V0, tmp);
            }
            // addiu       $v0, $v0, 0x704
            {
                var tmp = c.V0;
                c.V0 = (uint)c.V0 + 1796u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1796), c.V0, tmp);
            }
            while (true)
            {
                // Interrupts are polled once per iteration, so pending ones can be serviced while
                // the loop runs.
                Interrupts.Poll(c, m);
                // sw          $zero, 0x0($v0)
                p.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                // addiu       $v1, $v1, -0x1
                {
                    var tmp = c.V1;
                    c.V1 = (uint)c.V1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, tmp);
                }
                // The exit test comes after the store and the decrement, so 450 words are zeroed,
                // not 449.
                if ((int)c.V1 < 0)
                {
                    break;
                }
                // addiu       $v0, $v0, -0x4
                {
                    var tmp = c.V0;
                    c.V0 = (uint)c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, tmp);
                }
            }
            // addiu       $v0, $v0, -0x4
            {
                // This decrement is the branch's delay-slot instruction, so on return $v0 is
                // 0x80117014, four bytes below the table start.
                var tmp = c.V0;
                c.V0 = (uint)c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, tmp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1011)]
        public static void func_800A5DCC(CpuContext c, IMemory m)
        {
            // Same dispatch as the other wrappers: a delegate in hook slot 1011 replaces the body
            // below when present.
            var slot = __HookSlots[1011];
            if (slot != null) { slot(c, m); return; }
            func_800A5DCC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A5DCC_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            // addiu       $sp, $sp, -0x20
            {
                var tmp = c.SP;
                c.SP = (uint)c.SP - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, tmp);
            }
            // sw          $s1, 0x14($sp)
            p.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // or          $s1, $zero, $zero
            c.S1 = 0;
            // $s1 counts entries 0 to 449, and $s0 walks upward in 4-byte steps through the same
            // 450-word table at 0x80117018 that InitStatus zeroes.
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // lui         $v0, 0x8011
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // sw          $s0, 0x10($sp)
            p.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // addiu       $s0, $v0, 0x7018
            {
                var tmp = c.V0;
                c.S0 = (uint)c.V0 + 28696u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)28696), c.S0, tmp);
            }
            // sw          $ra, 0x18($sp)
            p.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            while (true)
            {
                Interrupts.Poll(c, m);
                // lw          $v1, 0x0($s0)
                c.V1 = p.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                // addiu       $a1, $zero, 0x3
                c.A1 = (uint)((int)0 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // Null entries are skipped. For a non-null entry, the word it points to is read as
                // a table. That table's offset 8 holds a signed halfword added to the entry
                // pointer, and its offset 12 holds a code address. For example, an entry of
                // 0x80120000 with a halfword of -8 passes 0x8011FFF8 in $a0.
                if (c.V1 != 0)
                {
                    // lw          $v0, 0x0($v1)
                    c.V0 = p.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    // lh          $a0, 0x8($v0)
                    c.A0 = unchecked((uint)(short)p.ReadU16(c.V0 + 8u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8u, c.A0);
                    // lw          $v0, 0xC($v0)
                    c.V0 = p.ReadU32(c.V0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                    // addu        $a0, $v1, $a0
                    {
                        var tmpc = c.V1;
                        var tmpd = c.A0;
                        c.A0 = (uint)(tmpc + tmpd);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, tmpc, tmpd);
                    }
                    // jalr        $v0
                    c.RA = 0x800A5E14;
                    // The call goes through the dispatcher because the target is an address read
                    // at run time. It receives the adjusted pointer in $a0 and 3 in $a1. The slot
                    // is zeroed only after the call returns, so each entry is called at most once
                    // per pass.
                    Dispatcher.Call(c, m, c.V0);
                    // sw          $zero, 0x0($s0)
                    p.WriteU32(c.S0, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0, 0u);
                }
                // addiu       $s1, $s1, 0x1
                {
                    var tmp = c.S1;
                    c.S1 = (uint)c.S1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, tmp);
                }
                // slti        $v0, $s1, 0x1C2
                c.V0 = (uint)(((int)c.S1 < 450) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)450), c.V0, c.S1);
                // slti sets $v0 to 0 once $s1 reaches 450, ending the loop right after the last
                // entry has been visited.
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu       $s0, $s0, 0x4
                {
                    var tmp = c.S0;
                    c.S0 = (uint)c.S0 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, tmp);
                }
            }
            // addiu       $s0, $s0, 0x4
            {
                var tmp = c.S0;
                // This is the branch delay slot. It leaves $s0 at 0x80117720, one word past the
                // table, before the saved $s0 is restored.
                c.S0 = (uint)c.S0 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, tmp);
            }
            // lw          $ra, 0x18($sp)
            c.RA = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            // lw          $s1, 0x14($sp)
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw          $s0, 0x10($sp)
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // jr          $ra
            // addiu       $sp, $sp, 0x20
            {
                var tmp = c.SP;
                c.SP = (uint)c.SP + 32u;
                // Pops the 32-byte frame after $ra, $s1 and $s0 have been restored from offsets
                // 24, 20 and 16.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, tmp);
            }
        }

        /// <summary>
        ///     Object::GetAnim(Trk::SimObject *)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1012)]
        public static void Object_GetAnim__FP13Trk_SimObject(CpuContext c, IMemory m)
        {
            // A delegate in hook slot 1012 takes over when registered. Otherwise the unhooked
            // GetAnim body runs with the same context and memory.
            var slot = __HookSlots[1012];
            if (slot != null) { slot(c, m); return; }
            Object_GetAnim__FP13Trk_SimObject_Orig(c, m);
        }
    }
}
