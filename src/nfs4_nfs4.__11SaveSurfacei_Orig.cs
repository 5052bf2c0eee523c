/*
 * Routines that emulate game code as steps on a CpuContext register file and a PSMemory view of
 * memory. Each register or memory step is mirrored to PgxpCpu whenever Pgxp.CpuTracking is set.
 * Arguments arrive in A0..A3 and results leave in V0. Every routine here that calls another saves
 * RA, and any S register it uses, in a frame cut from SP, and restores them before returning. The
 * public entry points run the delegate in __HookSlots when one is installed, and otherwise the
 * matching _Orig body. Two routines set up and empty a structure that holds an entry count and a
 * pointer to 8-byte entries; two others call Souffle_Add__FP8coorddefiT0iii only when a global
 * word has moved far enough past a per-slot stored word.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using Register128 = System.Runtime.Intrinsics.Vector128<float>;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Takes a structure pointer in A0 and a count in A1. It stores the count as a halfword at
        /// +2 and zeroes the halfword at +0. It then calls reservememadr with A0 = 0x80056e34, A1 =
        /// count * 8 and A2 = 0, stores the returned V0 at +4, and returns the structure pointer in
        /// V0. For example, A1 = 5 requests 40 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __11SaveSurfacei_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // The 24-byte frame keeps S0 at +16 and RA at +20; both are read back at the end
            // before SP is raised again.
            c.SP -= 24;   // sp = sp + (-24)
            if (Pgxp.CpuTracking)
            {
                // SP has already been lowered, so the value before the change is passed as c.SP +
                // 24U.
                PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24U);
            }
            b.WriteU32(c.SP + 16, c.S0);   // sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 keeps the structure pointer across the call, because A0 is overwritten with the
            // call's first argument.
            c.S0 = c.A0;   // addu $s0, $a0, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // The constant 0x80056e34 is built in two steps: the upper half here, then 0x6e34
            // added next.
            c.A0 = 0x80050000;   // lui $a0, 0x8005
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            var tmp = c.A0;
            c.A0 += 0x6e34;   // addiu $a0, $a0, 0x6e34
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 0x6e34, c.A0, tmp);
            }
            b.WriteU32(c.SP + 20, c.RA);   // sw $ra, 0x14($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            }
            // This stores only the low 16 bits of the unshifted count, while the size below uses
            // the full register. A1 = 0x10001 stores 1 but requests 0x80008 bytes.
            b.WriteU16(c.S0 + 2, (ushort)(c.A1 & 0xFFFF));   // sh $a1, 0x2($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(5, c.S0 + 2, c.A1);
            }
            tmp = c.A1;
            // Multiplying by 8 matches the 8-byte entry stride that RestoreAll__11SaveSurface_Orig
            // walks.
            c.A1 <<= 3;   // sll $a1, $a1, 3
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 3, c.A1, tmp);
            }
            c.A2 = 0;   // addu $a2, $zero, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, c.A2);
            }
            // The halfword at +0 is the number of live entries that RestoreAll__11SaveSurface_Orig
            // reads, so a fresh structure starts with none.
            b.WriteU16(c.S0, 0);   // sh $zero, 0x0($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.S0, 0);
            }
            // RA is set to the return address the callee would see before the call is made.
            c.RA = 0x800BBD70;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            reservememadr(c, m);
            // V0 from reservememadr becomes the entry array base; ___11SaveSurface_Orig and
            // RestoreAll__11SaveSurface_Orig read it back from +4.
            b.WriteU32(c.S0 + 4, c.V0);   // sw $v0, 0x4($s0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            }
            c.V0 = c.S0;   // addu $v0, $s0, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 16, c.V0);
            }
            // RA and S0 must be reloaded before SP moves back up, since they live in the frame
            // being released.
            c.RA = b.ReadU32(c.SP + 20);   // lw $ra, 0x14($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            }
            c.S0 = b.ReadU32(c.SP + 16);   // lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            tmp = c.SP;
            c.SP += 24;   // sp = sp + 24
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, tmp);
            }
            return;
        }

        /// <summary>
        /// Runs the delegate in slot 1288 when one is installed, otherwise ___11SaveSurface_Orig
        /// with the same context and memory.
        /// </summary>
        [HookSlot(1288)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___11SaveSurface(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1288];
            if (hook != null) { hook(c, m); return; }
            ___11SaveSurface_Orig(c, m);
        }

        /// <summary>
        /// Takes a structure pointer in A0 and a flag word in A1. It calls purgememadr with the
        /// entry array pointer read from +4, then calls func_800A4910 with the structure pointer
        /// only if bit 0 of the flags is set. A1 = 3 makes both calls; A1 = 2 makes only the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___11SaveSurface_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // The 32-byte frame keeps S0 at +16, S1 at +20 and RA at +24.
            c.SP -= 32;   // sp = sp + (-32)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32U);
            }
            b.WriteU32(c.SP + 20, c.S1);   // sw $s1, 0x14($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            // S1 holds the structure pointer and S0 holds the flags, so both survive purgememadr,
            // which may change the A registers.
            c.S1 = c.A0;   // addu $s1, $a0, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            b.WriteU32(c.SP + 24, c.RA);   // sw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            b.WriteU32(c.SP + 16, c.S0);   // sw $s0, 0x10($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // The array pointer is read through S1 after it is copied, becoming purgememadr's
            // single argument.
            c.A0 = b.ReadU32(c.S1 + 4);   // lw $a0, 0x4($s1)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 4, c.A0);
            }
            c.S0 = c.A1;   // addu $s0, $a1, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 5, c.S0);
            }
            c.RA = 0x800BBDA8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
            var tmp = c.S0;
            // Only bit 0 of the saved flags decides the second call; all other bits are dropped.
            c.S0 &= 1;   // andi $s0, $s0, 0x1
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(16, 16, 1, c.S0, tmp);
            }
            if (c.S0 != 0)
            {
                // func_800A4910 receives the structure pointer itself, not the array pointer.
                c.A0 = c.S1;   // addu $a0, $s1, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 0x800BBDBC;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                func_800A4910(c, m);
            }
            // Both paths reach this restore, so RA, S1 and S0 come back whether or not the flag
            // was set.
            c.RA = b.ReadU32(c.SP + 24);   // lw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = b.ReadU32(c.SP + 20);   // lw $s1, 0x14($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = b.ReadU32(c.SP + 16);   // lw $s0, 0x10($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            tmp = c.SP;
            c.SP += 32;   // sp = sp + 32
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
            }
            return;
        }

        /// <summary>
        /// Runs the delegate in slot 1289 when one is installed, otherwise
        /// RestoreAll__11SaveSurface_Orig.
        /// </summary>
        [HookSlot(1289)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestoreAll__11SaveSurface(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1289];
            if (hook != null) { hook(c, m); return; }
            RestoreAll__11SaveSurface_Orig(c, m);
        }

        /// <summary>
        /// With the structure in A0, for each index i below the count at +0, it looks at the 8-byte
        /// entry at array + i * 8. It writes that entry's byte at +4 to the address held in its
        /// word at +0, then zeroes both fields, and at the end sets the count to 0. With a count of
        /// 2, the entries at base+0 and base+8 are handled. No frame is needed because it calls
        /// nothing and uses only A and V registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestoreAll__11SaveSurface_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.A2 = c.A0;   // addu $a2, $a0, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 4, c.A2);
            }
            // The count is a signed halfword, so a stored 0x8000 reads as negative and is treated
            // like zero.
            c.V0 = (uint)(short)b.ReadU16(c.A2);   // lh $v0, 0x0($a2)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A2, c.V0);
            }
            c.A1 = 0;   // addu $a1, $zero, $zero
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            // This guard stops the do-while body from running when the count is zero or negative;
            // the count is still cleared below.
            if ((int)c.V0 > 0)
            {
                do
                {
                    // Interrupts are polled once per entry, so a long list still lets them be
                    // serviced.
                    Interrupts.Poll(c, m);
                    // The array pointer is reloaded from +4 on every pass rather than kept in a
                    // register.
                    c.V0 = b.ReadU32(c.A2 + 4);   // lw $v0, 0x4($a2)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    }
                    var tmp = c.A1;
                    // A0 holds the byte offset i * 8 for this pass and is reused for all three
                    // entry accesses.
                    c.A0 = c.A1 << 3;   // sll $a0, $a1, 3
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(4, 5, 3, c.A0, tmp);
                    }
                    tmp = c.A0;
                    var tmp2 = c.V0;
                    c.V0 = tmp + tmp2;   // addu $v0, $a0, $v0
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 4, 2, c.V0, tmp, tmp2);
                    }
                    c.V1 = b.ReadU32(c.V0);   // lw $v1, 0x0($v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.V0, c.V1);
                    }
                    // Tracking for V0 is invalidated instead of recording a byte load.
                    c.V0 = b.ReadU8(c.V0 + 4);   // lb $v0, 0x4($v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // The entry's byte is written to the address stored in the entry's first word.
                    b.WriteU8(c.V1, (byte)(c.V0 & 0xFF));   // sb $v0, 0x0($v1)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.V1, c.V0);
                    }
                    c.V0 = b.ReadU32(c.A2 + 4);   // lw $v0, 0x4($a2)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    }
                    tmp = c.A0;
                    tmp2 = c.V0;
                    c.V0 = tmp + tmp2;   // addu $v0, $a0, $v0
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 4, 2, c.V0, tmp, tmp2);
                    }
                    // The entry's address word is cleared after its byte has been written.
                    b.WriteU32(c.V0, 0);   // sw $zero, 0x0($v0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.V0, 0);
                    }
                    c.V0 = b.ReadU32(c.A2 + 4);   // lw $v0, 0x4($a2)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.A2 + 4, c.V0);
                    }
                    tmp = c.A0;
                    tmp2 = c.V0;
                    c.A0 = tmp + tmp2;   // addu $a0, $a0, $v0
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 2, c.A0, tmp, tmp2);
                    }
                    // The entry's byte field is also cleared, leaving all 8 bytes of the used part
                    // of the entry at zero.
                    b.WriteU8(c.A0 + 4, (byte)(0 & 0xFF));   // sb $zero, 0x4($a0)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 4, 0);
                    }
                    // The count is reread from memory on each pass, so the bound reflects whatever
                    // is at +0 after this entry's writes.
                    c.V0 = (uint)(short)b.ReadU16(c.A2);   // lh $v0, 0x0($a2)
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.A2, c.V0);
                    }
                    tmp = c.A1;
                    c.A1 = c.A1 + 1;   // addiu $a1, $a1, 0x1
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, 1, c.A1, tmp);
                    }
                    tmp = c.A1;
                    tmp2 = c.V0;
                    // This is a signed compare of i + 1 against the count; with a count of 3,
                    // passes run for i = 0, 1 and 2.
                    c.V0 = (int)tmp < (int)tmp2 ? 1U : 0;   // slt $v0, $a1, $v0
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 5, 2, c.V0, tmp, tmp2);
                    }
                }
                while (c.V0 != 0);
            }
            // The count is reset to 0 so a second call finds nothing to walk; the halfword at +2
            // and the array pointer are left as they are.
            b.WriteU16(c.A2, (ushort)(0 & 0xFFFF));   // sh $zero, 0x0($a2)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A2, 0);
            }
            return;
        }

        /// <summary>
        /// Runs the delegate in slot 1290 when one is installed, otherwise
        /// TrgSfx_AddEnviroEffect__FiiP8coorddefT2_Orig.
        /// </summary>
        [HookSlot(1290)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddEnviroEffect__FiiP8coorddefT2(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1290];
            if (hook != null) { hook(c, m); return; }
            TrgSfx_AddEnviroEffect__FiiP8coorddefT2_Orig(c, m);
        }

        /// <summary>
        /// Uses A0 &amp; 7 to pick one of 8 words in the table at 0x8011F4A0, and compares it with
        /// the global word at 0x8011F368. When global minus stored is 11 or more, it stores the
        /// global into that slot and calls Souffle_Add__FP8coorddefiT0iii; otherwise it returns
        /// without side effects. With a global of 100, a stored 95 is skipped (difference 5), while
        /// a stored 80 triggers the call and the slot becomes 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddEnviroEffect__FiiP8coorddefT2_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.SP -= 32;   // sp = sp + (-32)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32U);
            }
            var tmp = c.A0;
            // Masking keeps the slot in 0..7, so A0 = 10 selects slot 2.
            c.A0 &= 0x7;   // andi $a0, $a0, 0x7
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 4, 7, c.A0, tmp);
            }
            c.V1 = 0x80120000;   // lui $v1, 0x8012
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 0x80120000;   // lui $v0, 0x8012
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            tmp = c.V0;
            c.V0 -= 0xB60;   // addiu $v0, $v0, -0xb60
            if (Pgxp.CpuTracking)
            {
                // The immediate 0xf4a0, read as a 16-bit signed value, is -0xB60, which is the
                // same step as the subtraction above.
                PgxpCpu.Addi(2, 2, unchecked((short)0xf4a0), c.V0, tmp);
            }
            tmp = c.A0;
            c.A0 <<= 2;   // sll $a0, $a0, 2
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, tmp);
            }
            c.V1 = b.ReadU32(c.V1 - 0xc98);   // lw $v1, -0xc98($v1)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 3224, c.V1);
            }
            tmp = c.A0;
            var tmp2 = c.V0;
            c.A0 = tmp + tmp2;   // addu $a0, $a0, $v0
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 2, c.A0, tmp, tmp2);
            }
            b.WriteU32(c.SP + 24, c.RA);   // sw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            c.V0 = b.ReadU32(c.A0);   // lw $v0, 0x0($a0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            tmp = c.V1;
            tmp2 = c.V0;
            // The subtraction wraps, and the signed compare then treats a stored value above the
            // global as a negative difference, which is skipped.
            c.V0 = tmp - tmp2;   // subu $v0, $v1, $v0
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 3, 2, c.V0, tmp, tmp2);
            }
            tmp = c.V0;
            c.V0 = (int)c.V0 < 11 ? 1U : 0;   // slti $v0, $v0, 0xb
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, 11, c.V0, tmp);
            }
            if (c.V0 == 0)
            {
                // The slot takes the current global before the call, so the next call for the same
                // slot is blocked until the global has grown by 11 more.
                b.WriteU32(c.A0, c.V1);   // sw $v1, 0x0($a0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }
                // The arguments shift down: the old A2 becomes A0, the old A3 becomes A2, A1 is
                // passed through unchanged and A3 is zero.
                c.A0 = c.A2;   // addu $a0, $a2, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 6, c.A0);
                }
                c.A2 = c.A3;   // addu $a2, $a3, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 7, c.A2);
                }
                c.A3 = 0;   // addu $a3, $zero, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                // The fifth and sixth arguments go in the caller's frame at SP+16 and SP+20, and
                // both are zero.
                b.WriteU32(c.SP + 16, 0);   // sw $zero, 0x10($sp)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, 0);   // sw $zero, 0x14($sp)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 20, 0);
                }
                c.RA = 0x800BBE94;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                Souffle_Add__FP8coorddefiT0iii(c, m);
            }
            // Only RA was saved, so it is the only register restored on either path.
            c.RA = b.ReadU32(c.SP + 24);   // lw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            tmp = c.SP;
            c.SP += 32;   // sp = sp + 32
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
            }
            return;
        }

        /// <summary>
        /// Runs the delegate in slot 1291 when one is installed, otherwise
        /// TrgSfx_AddCarSfx__FiP8coorddefiT1_Orig.
        /// </summary>
        [HookSlot(1291)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddCarSfx__FiP8coorddefiT1(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1291];
            if (hook != null) { hook(c, m); return; }
            TrgSfx_AddCarSfx__FiP8coorddefiT1_Orig(c, m);
        }

        /// <summary>
        /// Follows the same gate as TrgSfx_AddEnviroEffect__FiiP8coorddefT2_Orig, but with its own
        /// 8-word table at 0x8011F4C0 and a threshold of 8. That table starts right where the
        /// 32-byte table of the other routine ends. A difference of 7 is skipped, while 8 stores
        /// the global and calls Souffle_Add__FP8coorddefiT0iii.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddCarSfx__FiP8coorddefiT1_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            c.SP -= 32;   // sp = sp + (-32)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32U);
            }
            var tmp = c.A0;
            c.A0 &= 0x7;   // andi $a0, $a0, 0x7
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 4, 7, c.A0, tmp);
            }
            c.V1 = 0x80120000;   // lui $v1, 0x8012
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = 0x80120000;   // lui $v0, 0x8012
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            tmp = c.V0;
            c.V0 -= 0xB40;   // addiu $v0, $v0, -0xb40
            if (Pgxp.CpuTracking)
            {
                // The immediate 0xf4c0, read as a 16-bit signed value, is -0xB40.
                PgxpCpu.Addi(2, 2, unchecked((short)0xf4c0), c.V0, tmp);
            }
            tmp = c.A0;
            c.A0 <<= 2;   // sll $a0, $a0, 2
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 2, c.A0, tmp);
            }
            // This reads the same global word as the other routine, so both tables are measured
            // against one shared value.
            c.V1 = b.ReadU32(c.V1 - 0xc98);   // lw $v1, -0xc98($v1)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.V1 - 3224, c.V1);
            }
            tmp = c.A0;
            var tmp2 = c.V0;
            c.A0 = tmp + tmp2;   // addu $a0, $a0, $v0
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 2, c.A0, tmp, tmp2);
            }
            b.WriteU32(c.SP + 24, c.RA);   // sw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            c.V0 = b.ReadU32(c.A0);   // lw $v0, 0x0($a0)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0, c.V0);
            }
            tmp = c.V1;
            tmp2 = c.V0;
            c.V0 = tmp - tmp2;   // subu $v0, $v1, $v0
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 3, 2, c.V0, tmp, tmp2);
            }
            tmp = c.V0;
            c.V0 = (int)c.V0 < 8 ? 1U : 0;   // slti $v0, $v0, 0x8
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 2, 8, c.V0, tmp);
            }
            if (c.V0 == 0)
            {
                // The slot is updated before the call, just as in the other routine.
                b.WriteU32(c.A0, c.V1);   // sw $v1, 0x0($a0)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.A0, c.V1);
                }
                // Here every argument shifts down by one register: A1 becomes A0, A2 becomes A1,
                // A3 becomes A2, and A3 is zero.
                c.A0 = c.A1;   // addu $a0, $a1, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 5, c.A0);
                }
                c.A1 = c.A2;   // addu $a1, $a2, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 6, c.A1);
                }
                c.A2 = c.A3;   // addu $a2, $a3, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 7, c.A2);
                }
                c.A3 = 0;   // addu $a3, $zero, $zero
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(7, 0, c.A3);
                }
                b.WriteU32(c.SP + 16, 0);   // sw $zero, 0x10($sp)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 16, 0);
                }
                b.WriteU32(c.SP + 20, 0);   // sw $zero, 0x14($sp)
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.SP + 20, 0);
                }
                c.RA = 0x800BBF00;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                Souffle_Add__FP8coorddefiT0iii(c, m);
            }
            c.RA = b.ReadU32(c.SP + 24);   // lw $ra, 0x18($sp)
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            tmp = c.SP;
            c.SP += 32;   // sp = sp + 32
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
            }
            return;
        }

        /// <summary>
        /// Runs the delegate in slot 1292 when one is installed, otherwise
        /// TrgSfx_AddCarWheelSfx__FiiP8coorddefiT2i_Orig.
        /// </summary>
        [HookSlot(1292)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrgSfx_AddCarWheelSfx__FiiP8coorddefiT2i(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1292];
            if (hook != null) { hook(c, m); return; }
            TrgSfx_AddCarWheelSfx__FiiP8coorddefiT2i_Orig(c, m);
        }
    }
}
