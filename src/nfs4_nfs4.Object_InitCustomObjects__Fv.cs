/*
 * Sets up, resets and tears down three memory blocks whose pointers live in globals at GP+3432,
 * GP+3436 and GP+3440, with every public entry point dispatched through a numbered hook slot. Init
 * gets each block from reservememadr, records its pointer, zeroes its first word and zeroes
 * GP+3444. Clear reads those pointers and writes through them, so it relies on Init having run; it
 * also clears bit 1024 at offset 608 in the objects listed by two pointer tables, then may call
 * RestoreAll__11SaveSurface. DeInit hands each non-zero pointer to purgememadr and then zeroes all
 * three globals, so a second DeInit purges nothing.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// When a delegate is installed in __HookSlots[1014], it runs in place of the body and
        /// Object_InitCustomObjects__Fv_Orig is skipped entirely; otherwise the body runs with the
        /// same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1014)]
        public static void Object_InitCustomObjects__Fv(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1014];
            if (fn != null) { fn(c, m); return; }
            Object_InitCustomObjects__Fv_Orig(c, m);
        }

        /// <summary>
        /// Makes three reservememadr calls that take 1372, 764 and 612 in A1 and 0 in A2, keeping
        /// each block pointer that comes back in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_InitCustomObjects__Fv_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if the memory passed in is not a PSMemory, so every body here needs
            // the concrete memory type.
            var ps = (PSMemory)m;
            // Function prologue: $sp -= 24
            uint __sp_before__addiu_sp_sp_24 = c.SP;
            // A 24-byte frame is opened; RA goes to SP+20 and S0 to SP+16, and the epilogue must
            // add the same 24 back.
            c.SP = c.SP - 24u;
            // Each register or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is
            // on; the numbers passed are MIPS register indices (29 is SP, 4 is A0, 31 is RA).
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_before__addiu_sp_sp_24);
            // lui $a0, 32773
            c.A0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // addiu $a0, $a0, 26624
            {
            uint __s = c.A0;
                c.A0 = c.A0 + 26624u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 26624, c.A0, __s);
            }
            // addiu $a1, $zero, 1372
            c.A1 = 1372u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // RA and S0 are saved before the calls because each call overwrites RA and S0 is
            // reused across the second and third calls.
            ps.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            ps.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // RA gets the fixed address that a MIPS jal at this point would leave, before control
            // passes to the callee.
            c.RA = 2148163872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            // lui $s0, 32773
            c.S0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // addiu $s0, $s0, 26640
            {
            uint __s = c.S0;
                c.S0 = c.S0 + 26640u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 26640, c.S0, __s);
            }
            // move $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // addiu $a1, $zero, 764
            c.A1 = 764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // The first block pointer is stored at GP+3432 and its first word is zeroed. The
            // pointer is not checked, so a zero V0 would lead to a write at address 0.
            ps.WriteU32(c.GP + 3432u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3432u, c.V0);
            ps.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            c.RA = 2148163904u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            // addiu $a0, $v0, 4
            {
            uint __s = c.V0;
                c.A0 = c.V0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 4, c.A0, __s);
            }
            // addiu $a1, $zero, 760
            c.A1 = 760u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // The second block, reserved with 764, is recorded at GP+3436 and its first word is
            // zeroed.
            ps.WriteU32(c.GP + 3436u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3436u, c.V0);
            ps.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            c.RA = 2148163928u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // blockfill gets V0+4, 760 and 0. Since 4 + 760 = 764, the span runs from just past
            // the zeroed first word to the end of the size passed for this block.
            blockfill(c, m);
            // move $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // addiu $a1, $zero, 612
            c.A1 = 612u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // move $a2, $zero
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 2148163944u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            ps.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            // RA and S0 are restored before the last two stores; those stores use only GP and V0,
            // so the order does not change their result.
            c.RA = ps.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // The third block pointer goes to GP+3440 and the word at GP+3444 is cleared.
            ps.WriteU32(c.GP + 3440u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 3440u, c.V0);
            ps.WriteU32(c.GP + 3444u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3444u, 0u);
            // Function epilogue: $sp += 24
            uint __sp_before__addiu_sp_sp_24_v1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __sp_before__addiu_sp_sp_24_v1);
        }
        /// <summary>
        /// Same dispatch as above, through hook slot 1015.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1015)]
        public static void Object_DeInitCustomObjects__Fv(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1015];
            if (fn != null) { fn(c, m); return; }
            Object_DeInitCustomObjects__Fv_Orig(c, m);
        }

        /// <summary>
        /// Frees only the blocks whose recorded pointers are non-zero, in the order GP+3432,
        /// GP+3440, GP+3436, then clears all three pointers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_DeInitCustomObjects__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // lw $a0, 3432($gp)
            c.A0 = ps.ReadU32(c.GP + 3432u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3432u, c.A0);
            // Function prologue: $sp -= 24
            uint __sp_before__addiu_sp_sp_24 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_before__addiu_sp_sp_24);
            // Both branches save RA at SP+16. Only the non-zero branch calls purgememadr, which
            // receives the pointer in A0.
            if (c.A0 == 0u)
            {
                ps.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            else
            {
                ps.WriteU32(c.SP + 16u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
                c.RA = 2148163996u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // lw $a0, 3440($gp)
            c.A0 = ps.ReadU32(c.GP + 3440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3440u, c.A0);
            if (c.A0 != 0u)
            {
                c.RA = 2148164020u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            // lw $a0, 3436($gp)
            c.A0 = ps.ReadU32(c.GP + 3436u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3436u, c.A0);
            if (c.A0 != 0u)
            {
                c.RA = 2148164044u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                purgememadr(c, m);
            }
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // The globals are zeroed only after the purges, so a later DeInit or Clear sees 0
            // rather than a freed pointer.
            ps.WriteU32(c.GP + 3432u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3432u, 0u);
            ps.WriteU32(c.GP + 3440u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3440u, 0u);
            ps.WriteU32(c.GP + 3436u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.GP + 3436u, 0u);
            // Function epilogue: $sp += 24
            uint __sp_before__addiu_sp_sp_24_v1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __sp_before__addiu_sp_sp_24_v1);
        }
        /// <summary>
        /// Same dispatch as above, through hook slot 1016.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1016)]
        public static void Object_ClearCustomObjects__Fv(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1016];
            if (fn != null) { fn(c, m); return; }
            Object_ClearCustomObjects__Fv_Orig(c, m);
        }

        /// <summary>
        /// Zeroes the first word of each of the three blocks, clears a flag bit in two object
        /// tables, and calls RestoreAll__11SaveSurface when a global word is non-zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Object_ClearCustomObjects__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Function prologue: $sp -= 24
            uint __sp_before__addiu_sp_sp_24 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, __sp_before__addiu_sp_sp_24);
            // lw $v0, 3432($gp)
            c.V0 = ps.ReadU32(c.GP + 3432u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 3432u, c.V0);
            // lw $v1, 3436($gp)
            c.V1 = ps.ReadU32(c.GP + 3436u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 3436u, c.V1);
            // lw $a0, 3440($gp)
            c.A0 = ps.ReadU32(c.GP + 3440u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 3440u, c.A0);
            // lui $a2, 32788
            c.A2 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // lw $a2, -9476($a2)
            c.A2 = ps.ReadU32(c.A2 - 9476u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9476u, c.A2);
            // move $a1, $zero
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            ps.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            // The first word of each block is zeroed. The third store is repeated in both branches
            // below, so it happens whatever the count.
            ps.WriteU32(c.V0, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
            ps.WriteU32(c.V1, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1, 0u);
            // The count is compared as signed, so a zero or negative count skips the loop rather
            // than running it.
            if ((int)c.A2 <= 0)
            {
                ps.WriteU32(c.A0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
            }
            else
            {
                ps.WriteU32(c.A0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0, 0u);
                // The mask 4294966271 has every bit set except the one worth 1024, so ANDing with
                // it clears only that bit.
                c.A3 = 4294966271u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // lui $v0, 32785
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                uint __s = c.V0;
                    // addiu $a0, $v0, 3412
                    c.A0 = c.V0 + 3412u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3412, c.A0, __s);
                }
                // For each entry, the word at offset 608 of the pointed-to object is read, masked
                // and written back. With a count of 3, A1 reaches 1, 2, then 3; 3 < 3 fails, so
                // entries at base, base+4 and base+8 are handled.
                while (true)
                {
                    // Interrupts.Poll is called once per iteration, before the entry is read.
                    Interrupts.Poll(c, m);
                    // lw $v0, 0($a0)
                    c.V0 = ps.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    // lw $v1, 608($v0)
                    c.V1 = ps.ReadU32(c.V0 + 608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 608u, c.V1);
                    {
                    uint __s = c.A1;
                        // addiu $a1, $a1, 1
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __s);
                    }
                    {
                    uint __t0 = c.V1;
                    uint __t1 = c.A3;
                        // and $v1, $v1, $a3
                        c.V1 = __t0 & __t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, __t0, __t1);
                    }
                    ps.WriteU32(c.V0 + 608u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 608u, c.V1);
                    {
                    uint __t0 = c.A1;
                    uint __t1 = c.A2;
                        // slt $v0, $a1, $a2
                        c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, __t0, __t1);
                    }
                    // The loop ends when A1 is no longer less than the count.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    {
                    uint __s = c.A0;
                        // addiu $a0, $a0, 4
                        c.A0 = c.A0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __s);
                    }
                }
                {
                uint __s = c.A0;
                    // addiu $a0, $a0, 4
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __s);
                }
            }
            // lui $a2, 32788
            c.A2 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            // lw $a2, -9472($a2)
            c.A2 = ps.ReadU32(c.A2 - 9472u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.A2 - 9472u, c.A2);
            if ((int)c.A2 <= 0)
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A3 = 4294966271u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // lui $v0, 32785
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                uint __s = c.V0;
                    // addiu $a0, $v0, 3448
                    c.A0 = c.V0 + 3448u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 3448, c.A0, __s);
                }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // lw $v0, 0($a0)
                    c.V0 = ps.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    // lw $v1, 608($v0)
                    c.V1 = ps.ReadU32(c.V0 + 608u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 608u, c.V1);
                    {
                    uint __s = c.A1;
                        // addiu $a1, $a1, 1
                        c.A1 = c.A1 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __s);
                    }
                    {
                    uint __t0 = c.V1;
                    uint __t1 = c.A3;
                        // and $v1, $v1, $a3
                        c.V1 = __t0 & __t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 7, c.V1, __t0, __t1);
                    }
                    ps.WriteU32(c.V0 + 608u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 608u, c.V1);
                    {
                    uint __t0 = c.A1;
                    uint __t1 = c.A2;
                        // slt $v0, $a1, $a2
                        c.V0 = (uint)((int)__t0 < (int)__t1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, __t0, __t1);
                    }
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    {
                    uint __s = c.A0;
                        // addiu $a0, $a0, 4
                        c.A0 = c.A0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __s);
                    }
                }
                {
                uint __s = c.A0;
                    // addiu $a0, $a0, 4
                    c.A0 = c.A0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, __s);
                }
            }
            // lui $a0, 32788
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // lw $a0, -6224($a0)
            c.A0 = ps.ReadU32(c.A0 - 6224u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6224u, c.A0);
            if (c.A0 != 0u)
            {
                c.RA = 2148164260u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                RestoreAll__11SaveSurface(c, m);
            }
            // RA is restored from SP+16, where every path stored it, and the 24-byte frame is
            // released.
            c.RA = ps.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            // Function epilogue: $sp += 24
            uint __sp_before__addiu_sp_sp_24_v1 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, __sp_before__addiu_sp_sp_24_v1);
        }
        /// <summary>
        /// Same dispatch through hook slot 1017, falling back to
        /// SetCautionSurface__FP8coorddefP12BWorldSm_Pos_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1017)]
        public static void SetCautionSurface__FP8coorddefP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[1017];
            if (fn != null) { fn(c, m); return; }
            SetCautionSurface__FP8coorddefP12BWorldSm_Pos_Orig(c, m);
        }
    }
}
