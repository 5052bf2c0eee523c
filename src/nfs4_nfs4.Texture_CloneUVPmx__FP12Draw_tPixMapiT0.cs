using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A mod installed in slot 1625 replaces this routine entirely. When a hook is present the
        /// original body never runs, so the hook must do the whole copy and reorder itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [HookSlot(1625)] public static void Texture_CloneUVPmx__FP12Draw_tPixMapiT0(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1625]; if (hook != null) { hook(c, m); return; }
            Texture_CloneUVPmx__FP12Draw_tPixMapiT0_Orig(c, m);
        }

        /// <summary>
        /// Copies 16 bytes from A0 to A2, then rewrites the four halfwords at offsets 0, 4, 8 and
        /// 12 in an order chosen by the index in A1. The halfwords at 2, 6, 10 and 14 keep the
        /// straight-copied values. Source and destination must not overlap: each case reads A0
        /// after earlier writes to A2, so shared memory would feed already-moved values back in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Texture_CloneUVPmx__FP12Draw_tPixMapiT0_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // Each ReadWordLeft/ReadWordRight pair builds one full word from a possibly unaligned
            // address. Either call alone leaves bytes of the register's previous value in the
            // result.
            c.A3 = memory.ReadWordLeft(c.A3, c.A0 + 3);
            // PGXP: invalidate lwl dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.A3 = memory.ReadWordRight(c.A3, c.A0);
            // PGXP: invalidate lwr dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.T0 = memory.ReadWordLeft(c.T0, c.A0 + 7);
            // PGXP: invalidate lwl dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = memory.ReadWordRight(c.T0, c.A0 + 4);
            // PGXP: invalidate lwr dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = memory.ReadWordLeft(c.T1, c.A0 + 11);
            // PGXP: invalidate lwl dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = memory.ReadWordRight(c.T1, c.A0 + 8);
            // PGXP: invalidate lwr dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = memory.ReadWordLeft(c.T2, c.A0 + 15);
            // PGXP: invalidate lwl dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = memory.ReadWordRight(c.T2, c.A0 + 12);
            // PGXP: invalidate lwr dest
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            // The stores are unaligned pairs as well. The destination needs no 4-byte alignment,
            // but each word is complete only after both halves are written.
            memory.WriteWordLeft(c.A2 + 3, c.A3);
            // PGXP: invalidate swl mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 3, c.A3); }
            memory.WriteWordRight(c.A2, c.A3);
            // PGXP: invalidate swr mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2, c.A3); }
            memory.WriteWordLeft(c.A2 + 7, c.T0);
            // PGXP: invalidate swl mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 7, c.T0); }
            memory.WriteWordRight(c.A2 + 4, c.T0);
            // PGXP: invalidate swr mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 4, c.T0); }
            memory.WriteWordLeft(c.A2 + 11, c.T1);
            // PGXP: invalidate swl mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 11, c.T1); }
            memory.WriteWordRight(c.A2 + 8, c.T1);
            // PGXP: invalidate swr mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 8, c.T1); }
            memory.WriteWordLeft(c.A2 + 15, c.T2);
            // PGXP: invalidate swl mem
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 15, c.T2); }
            uint _a1_s = c.A1;
            // The comparison is unsigned, so a negative index counts as huge. Any A1 outside 0 to
            // 4 ends after the plain copy with no reordering.
            c.V0 = ((uint)c.A1 < (uint)(5L)) ? 1u : 0u;
            // PGXP: sltiu $v0, $a1, 5
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 5, unchecked((ushort)5), c.V0, _a1_s); }
            if (c.V0 == 0)
            {
                // The last half-store runs on both paths. This keeps the fourth word complete
                // whether or not the index is in range. Removing it from either branch would leave
                // that word half-written.
                memory.WriteWordRight(c.A2 + 12, c.T2);
                // PGXP: invalidate swr mem
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 12, c.T2); }
                return;
            }
            else
            {
                memory.WriteWordRight(c.A2 + 12, c.T2);
                // PGXP: invalidate swr mem
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 12, c.T2); }
            }
            c.V0 = 0x80050000u;
            // PGXP: lui $v0, 0x8005
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint _v0_s = c.V0;
            // Base of a five-entry word table: 0x80050000 + 29244 = 0x8005723C.
            c.V0 = (uint)((int)((int)c.V0 + (int)((int)(29244))));
            // PGXP: addiu $v0, $v0, 29244
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)29244), c.V0, _v0_s); }
            uint _a1_s2 = c.A1;
            // Each entry is 4 bytes. For example, A1 = 3 reads the word at 0x8005723C + 12 =
            // 0x80057248.
            c.V1 = (uint)c.A1 << 2;
            // PGXP: sll $v1, $a1, 2
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 5, 2, c.V1, _a1_s2); }
            uint _v1_s = c.V1;
            uint _v0_s2 = c.V0;
            c.V1 = (uint)((int)((int)c.V1 + (int)((int)c.V0)));
            // PGXP: addu $v1, $v1, $v0
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, _v1_s, _v0_s2); }
            c.V0 = memory.ReadU32(c.V1);
            // PGXP: lw $v0, 0x0($v1)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }

            // The word loaded from the table selects one of five fixed halfword permutations. Each
            // case writes all four target halfwords before returning.
            switch (c.V0)
            {
                case 2148405196u:
                    c.V0 = memory.ReadU16(c.A0 + 4);
                    // PGXP: lhu $v0, 0x4($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4, c.V0); }
                    memory.WriteU16(c.A2, (ushort)c.V0);
                    // PGXP: sh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
                    c.V0 = memory.ReadU16(c.A0);
                    // PGXP: lhu $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    memory.WriteU16(c.A2 + 4, (ushort)c.V0);
                    // PGXP: sh $v0, 0x4($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 4, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 12);
                    // PGXP: lhu $v0, 0xC($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                    memory.WriteU16(c.A2 + 8, (ushort)c.V0);
                    // PGXP: sh $v0, 0x8($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 8, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 8);
                    // PGXP: lhu $v0, 0x8($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    memory.WriteU16(c.A2 + 12, (ushort)c.V0);
                    // PGXP: sh $v0, 0xC($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 12, c.V0); }
                    return;
                case 2148405244u:
                    c.V0 = memory.ReadU16(c.A0 + 4);
                    // PGXP: lhu $v0, 0x4($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4, c.V0); }
                    memory.WriteU16(c.A2 + 12, (ushort)c.V0);
                    // PGXP: sh $v0, 0xC($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 12, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 12);
                    // PGXP: lhu $v0, 0xC($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                    memory.WriteU16(c.A2 + 4, (ushort)c.V0);
                    // PGXP: sh $v0, 0x4($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 4, c.V0); }
                    c.V0 = memory.ReadU16(c.A0);
                    // PGXP: lhu $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    memory.WriteU16(c.A2 + 8, (ushort)c.V0);
                    // PGXP: sh $v0, 0x8($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 8, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 8);
                    // PGXP: lhu $v0, 0x8($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    memory.WriteU16(c.A2, (ushort)c.V0);
                    // PGXP: sh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
                    return;
                case 2148405292u:
                    c.V0 = memory.ReadU16(c.A0 + 8);
                    // PGXP: lhu $v0, 0x8($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    memory.WriteU16(c.A2, (ushort)c.V0);
                    // PGXP: sh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
                    c.V0 = memory.ReadU16(c.A0);
                    // PGXP: lhu $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    memory.WriteU16(c.A2 + 4, (ushort)c.V0);
                    // PGXP: sh $v0, 0x4($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 4, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 4);
                    // PGXP: lhu $v0, 0x4($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4, c.V0); }
                    memory.WriteU16(c.A2 + 12, (ushort)c.V0);
                    // PGXP: sh $v0, 0xC($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 12, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 12);
                    // PGXP: lhu $v0, 0xC($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                    memory.WriteU16(c.A2 + 8, (ushort)c.V0);
                    // PGXP: sh $v0, 0x8($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 8, c.V0); }
                    return;
                case 2148405340u:
                    c.V0 = memory.ReadU16(c.A0 + 12);
                    // PGXP: lhu $v0, 0xC($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                    memory.WriteU16(c.A2, (ushort)c.V0);
                    // PGXP: sh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 8);
                    // PGXP: lhu $v0, 0x8($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    memory.WriteU16(c.A2 + 4, (ushort)c.V0);
                    // PGXP: sh $v0, 0x4($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 4, c.V0); }
                    c.V0 = memory.ReadU16(c.A0);
                    // PGXP: lhu $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    memory.WriteU16(c.A2 + 12, (ushort)c.V0);
                    // PGXP: sh $v0, 0xC($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 12, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 4);
                    // PGXP: lhu $v0, 0x4($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4, c.V0); }
                    memory.WriteU16(c.A2 + 8, (ushort)c.V0);
                    // PGXP: sh $v0, 0x8($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 8, c.V0); }
                    return;
                case 2148405388u:
                    c.V0 = memory.ReadU16(c.A0 + 4);
                    // PGXP: lhu $v0, 0x4($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 4, c.V0); }
                    memory.WriteU16(c.A2, (ushort)c.V0);
                    // PGXP: sh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 12);
                    // PGXP: lhu $v0, 0xC($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 12, c.V0); }
                    memory.WriteU16(c.A2 + 4, (ushort)c.V0);
                    // PGXP: sh $v0, 0x4($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 4, c.V0); }
                    c.V0 = memory.ReadU16(c.A0 + 8);
                    // PGXP: lhu $v0, 0x8($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0 + 8, c.V0); }
                    memory.WriteU16(c.A2 + 12, (ushort)c.V0);
                    // PGXP: sh $v0, 0xC($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 12, c.V0); }
                    c.V0 = memory.ReadU16(c.A0);
                    // PGXP: lhu $v0, 0x0($a0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A0, c.V0); }
                    memory.WriteU16(c.A2 + 8, (ushort)c.V0);
                    // PGXP: sh $v0, 0x8($a2)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 8, c.V0); }
                    return;
                // A table word matching none of the known cases is handed to Dispatcher.Call,
                // which runs whatever code is registered at that address with the current
                // registers.
                default: Dispatcher.Call(c, m, c.V0); return;
            }
        }

        /// <summary>
        /// Slot 1626 lets a mod replace the whole track texture setup. With a hook present, none of
        /// the buffer fetches or init calls below run unless the hook performs them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [HookSlot(1626)] public static void Texture_InitTrackTexture__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1626]; if (hook != null) { hook(c, m); return; }
            Texture_InitTrackTexture__Fv_Orig(c, m);
        }

        /// <summary>
        /// Fetches two buffers, stores their pointers in globals at GP+5584 and GP+5592, then runs
        /// palette sharing, texture processing and colour table setup in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void Texture_InitTrackTexture__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            uint sp_s = c.SP;
            // Opens a 24-byte stack frame and saves RA at SP+16. The restore at the end must read
            // the same slot and release the same 24 bytes, or the caller returns to the wrong
            // place.
            c.SP = (uint)((int)((int)c.SP + (int)((int)(-24))));
            // PGXP: addiu $sp, $sp, -24
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, sp_s); }
            // First argument 5104 for the first buffer fetch. The second argument is 0x80050000 +
            // 29172 = 0x800571F4.
            c.A0 = (uint)((int)(int)((uint)0 + (uint)(int)(ushort)((ushort)(5104))));
            // PGXP: addiu $a0, $zero, 5104
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 0x80050000u;
            // PGXP: lui $a1, 0x8005
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            memory.WriteU32(c.SP + 16, c.RA);
            // PGXP: sw $ra, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            uint a1_s = c.A1;
            c.A1 = (uint)((int)((int)c.A1 + (int)((int)(29172))));
            // PGXP: addiu $a1, $a1, 29172
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)29172), c.A1, a1_s); }
            // RA is set to the address following the call site. Callees that save and restore RA,
            // as this routine does, therefore store the value the game expects.
            c.RA = 0x800E10DC;
            // PGXP: return address
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Platform_GetDCTBuffer__FiPc(c, m);
            // The registers for the second call are loaded before the first result is stored. This
            // is harmless because the store reads V0, which these lines do not touch.
            c.A0 = (uint)((int)(int)((uint)0 + (uint)(int)(ushort)((ushort)(16))));
            // PGXP: addiu $a0, $zero, 16
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.A1 = 0x80050000u;
            // PGXP: lui $a1, 0x8005
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            // The first result must be stored before the second fetch, since that call returns its
            // own result in V0 and would overwrite this one.
            memory.WriteU32(c.GP + 5584, c.V0);
            // PGXP: sw $v0, 0x15D0($gp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5584, c.V0); }
            uint a1_s2 = c.A1;
            // Second argument for the second fetch: 0x80050000 + 29184 = 0x80057200, with a first
            // argument of 16.
            c.A1 = (uint)((int)((int)c.A1 + (int)((int)(29184))));
            // PGXP: addiu $a1, $a1, 29184
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)29184), c.A1, a1_s2); }
            c.RA = 0x800E10F0;
            // PGXP: return address
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Platform_GetDCTBuffer__FiPc(c, m);
            // Both buffer pointers are in their globals before the three setup calls below begin.
            memory.WriteU32(c.GP + 5592, c.V0);
            // PGXP: sw $v0, 0x15D8($gp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 5592, c.V0); }
            c.RA = 0x800E10FC;
            // PGXP: return address
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Texture_InitPaletteSharing__Fv(c, m);
            c.RA = 0x800E1104;
            // PGXP: return address
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            TextureProcess_Init__Fv(c, m);
            c.RA = 0x800E110C;
            // PGXP: return address
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Texture_InitClut__Fv(c, m);
            // Reloads the RA saved on entry. The three calls above overwrote RA with their own
            // return addresses.
            c.RA = memory.ReadU32(c.SP + 16);
            // PGXP: lw $ra, 0x10($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            uint sp_s2 = c.SP;
            c.SP = (uint)((int)((int)c.SP + (int)((int)(24))));
            // PGXP: addiu $sp, $sp, 24
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, sp_s2); }
            return;
        }

        /// <summary>
        /// Slot 1627 lets a mod replace the menu colour table setup. A hook present in that slot
        /// runs instead of the original body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [HookSlot(1627)] public static void Texture_InitMenuClut__Fv(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = __HookSlots[1627]; if (hook != null) { hook(c, m); return; }
            Texture_InitMenuClut__Fv_Orig(c, m);
        }
    }
}
