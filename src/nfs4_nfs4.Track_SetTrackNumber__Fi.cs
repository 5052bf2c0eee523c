/*
 * Runs MIPS routines over a shared CpuContext and PSMemory, where each public method first lets a
 * hook registered in __HookSlots replace it and otherwise runs its _Orig body.
 * Track_SetTrackNumber__Fi stores a track number at GP+3976, which func_800B9FD0 and func_800BA018
 * later read back. Those two each pass it to sprintf, writing into a fixed buffer whose address
 * they return in V0. InitArtResources__Fv fills one resource record through
 * AllocArtResource__FP18Track_tArtresourcei and keeps a second allocation at GP+3960;
 * DeInitArtResources__Fv clears that record's memory pointer. When Pgxp.CpuTracking is on,
 * register and memory steps are mirrored to PgxpCpu using MIPS register indices.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatch entry for hook slot 1260: a non-null hook fully replaces the body, and the
        /// _Orig version is not run after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1260)]
        public static void Track_SetTrackNumber__Fi(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1260];
            if (_h != null) { _h(c, m); return; }
            Track_SetTrackNumber__Fi_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Track_SetTrackNumber__Fi_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t0 = c.A0;
            // Keeps only the low four bits, so the stored number is always 0 to 15; for example,
            // 18 becomes 2.
            c.A0 = c.A0 & (uint)15;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)15, c.A0, t0);
            // This word at GP+3976 is the value that func_800B9FD0 and func_800BA018 pass to
            // sprintf in A3, so those routines see whatever this call stored last.
            mem.WriteU32(c.GP + (uint)3976L, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.GP + (uint)3976L, c.A0);
            return;
        }

        /// <summary>
        /// Dispatch entry for hook slot 1261.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1261)]
        public static void func_800B9FD0(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1261];
            if (_h != null) { _h(c, m); return; }
            func_800B9FD0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B9FD0_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Opens a 32-byte frame that holds the saved S0 and RA, plus the outgoing stack
            // argument at SP+16.
            uint ps0 = c.SP; // addiu $sp,$sp,-32
            c.SP = c.SP - (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, ps0);
            // S0 is callee-saved and holds the buffer address across the sprintf call, so its
            // caller's value is saved here and restored before returning.
            mem.WriteU32(c.SP + (uint)24L, c.S0); // sw $s0,24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24L, c.S0);
            c.S0 = (uint)2148794368L; // lui $s0, 32788
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint ps = c.S0;
            // S0 = 0x80140000 - 2552 = 0x8013F608, the destination buffer that sprintf writes into
            // and that this routine returns.
            c.S0 = c.S0 - (uint)2552L;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-2552, c.S0, ps);
            c.A1 = (uint)2147811328L; // lui $a1, 32773
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = (uint)2148597760L; // lui $v0, 32785
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The caller's A0 goes into SP+16, the stack slot for a fifth argument under the o32
            // calling convention, so it becomes the value that follows A2 and A3 in sprintf's
            // argument list.
            mem.WriteU32(c.SP + (uint)16L, c.A0); // sw $a0,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + (uint)16L, c.A0);
            c.A0 = c.S0; // move $a0,$s0
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // A3 takes the masked track number written by Track_SetTrackNumber__Fi.
            c.A3 = mem.ReadU32(c.GP + (uint)3976L); // lw $a3,3976($gp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + (uint)3976L, c.A3);
            // A2 is the word at 0x80110000 + 30520; V0 was loaded with the upper half just before
            // this.
            c.A2 = mem.ReadU32(c.V0 + (uint)30520L); // lw $a2,30520($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + (uint)30520L, c.A2);
            mem.WriteU32(c.SP + (uint)28L, c.RA); // sw $ra,28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)28L, c.RA);
            uint ps2 = c.A1;
            // A1 = 0x80050000 + 28152 is the format-string pointer, the same one func_800BA018
            // uses.
            c.A1 = c.A1 + (uint)28152L;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)28152, c.A1, ps2);
            // Sets RA to the return label as a jal would, so the callee sees the same return
            // address it would on the console.
            c.RA = (uint)2148245508L; // la $ra,$L800BA004
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m); // jal sprintf
            // The result in V0 is the buffer pointer kept in S0, not sprintf's own return value.
            c.V0 = c.S0; // move $v0,$s0
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)28L); // lw $ra,28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)28L, c.RA);
            c.S0 = mem.ReadU32(c.SP + (uint)24L); // lw $s0,24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)24L, c.S0);
            uint ps1 = c.SP; // addiu $sp,$sp,32
            c.SP = c.SP + (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, ps1);
            return; // jr $ra
        }

        /// <summary>
        /// Dispatch entry for hook slot 1262.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1262)]
        public static void func_800BA018(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1262];
            if (_h != null) { _h(c, m); return; }
            func_800BA018_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BA018_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ps0 = c.SP; // addiu $sp,$sp,-32
            c.SP = c.SP - (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, ps0);
            mem.WriteU32(c.SP + (uint)24L, c.S0); // sw $s0,24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)24L, c.S0);
            c.S0 = (uint)2148794368L; // lui $s0, 32788
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint ps = c.S0;
            // This buffer is 0x80140000 - 2488, which lies 64 bytes above the one func_800B9FD0
            // formats into.
            c.S0 = c.S0 - (uint)2488L;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-2488, c.S0, ps);
            c.A1 = (uint)2147811328L; // lui $a1, 32773
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V0 = (uint)2148597760L; // lui $v0, 32785
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + (uint)16L, c.A0); // sw $a0,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + (uint)16L, c.A0);
            c.A0 = c.S0; // move $a0,$s0
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A3 = mem.ReadU32(c.GP + (uint)3976L); // lw $a3,3976($gp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.GP + (uint)3976L, c.A3);
            // Same as func_800B9FD0 except that A2 is read from 30528, eight bytes past that
            // routine's source word.
            c.A2 = mem.ReadU32(c.V0 + (uint)30528L); // lw $a2,30528($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + (uint)30528L, c.A2);
            mem.WriteU32(c.SP + (uint)28L, c.RA); // sw $ra,28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)28L, c.RA);
            uint ps2 = c.A1;
            c.A1 = c.A1 + (uint)28152L;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)28152, c.A1, ps2);
            c.RA = (uint)2148245580L; // la $ra,$L800BA04C
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m); // jal sprintf
            c.V0 = c.S0; // move $v0,$s0
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + (uint)28L); // lw $ra,28($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)28L, c.RA);
            c.S0 = mem.ReadU32(c.SP + (uint)24L); // lw $s0,24($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)24L, c.S0);
            uint ps1 = c.SP; // addiu $sp,$sp,32
            c.SP = c.SP + (uint)32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, ps1);
            return; // jr $ra
        }

        /// <summary>
        /// Dispatch entry for hook slot 1263.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1263)]
        public static void AllocArtResource__FP18Track_tArtresourcei(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1263];
            if (_h != null) { _h(c, m); return; }
            AllocArtResource__FP18Track_tArtresourcei_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AllocArtResource__FP18Track_tArtresourcei_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ps0 = c.SP; // addiu $sp,$sp,-24
            c.SP = c.SP - (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, ps0);
            mem.WriteU32(c.SP + (uint)16L, c.S0); // sw $s0,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)16L, c.S0);
            // S0 keeps the record pointer passed in A0, so the fields can still be written after
            // BWAllocMem__Fl overwrites the argument registers.
            c.S0 = c.A0; // move $s0,$a0
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = uint.MaxValue; // li $v0,-1
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint ps = c.A1;
            // The allocation size is the count in A1 times 16, passed in A0; for example,
            // InitArtResources__Fv passes 850, which requests 13600 bytes.
            c.A0 = c.A1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 4, c.A0, ps);
            mem.WriteU32(c.SP + (uint)20L, c.RA); // sw $ra,20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)20L, c.RA);
            // Before allocating, the word at offset 0 becomes -1 and offset 20 becomes 0.
            mem.WriteU32(c.S0, c.V0); // sw $v0,0($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);
            mem.WriteU32(c.S0 + (uint)20L, 0u); // sw $zero,20($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)20L, 0u);
            c.RA = (uint)2148245636L; // la $ra,$L800BA084
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWAllocMem__Fl(c, m); // jal BWAllocMem__Fl
            // The pointer returned by BWAllocMem__Fl is stored at offset 12, and offsets 8 and 4
            // are then zeroed. Offset 16 is left untouched.
            mem.WriteU32(c.S0 + (uint)12L, c.V0); // sw $v0,12($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)12L, c.V0);
            mem.WriteU32(c.S0 + (uint)8L, 0u); // sw $zero,8($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)8L, 0u);
            mem.WriteU32(c.S0 + (uint)4L, 0u); // sw $zero,4($s0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + (uint)4L, 0u);
            c.RA = mem.ReadU32(c.SP + (uint)20L); // lw $ra,20($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)20L, c.RA);
            c.S0 = mem.ReadU32(c.SP + (uint)16L); // lw $s0,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)16L, c.S0);
            uint ps1 = c.SP; // addiu $sp,$sp,24
            c.SP = c.SP + (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ps1);
            return; // jr $ra
        }

        /// <summary>
        /// Dispatch entry for hook slot 1264.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1264)]
        public static void InitArtResources__Fv(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1264];
            if (_h != null) { _h(c, m); return; }
            InitArtResources__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitArtResources__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ps0 = c.SP; // addiu $sp,$sp,-24
            c.SP = c.SP - (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, ps0);
            c.A0 = (uint)2148663296L; // lui $a0, 32786
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint ps = c.A0;
            // A0 = 0x80120000 - 3000 = 0x8011F448, the address of the resource record that
            // AllocArtResource__FP18Track_tArtresourcei fills.
            c.A0 = c.A0 - (uint)3000L;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-3000, c.A0, ps);
            mem.WriteU32(c.SP + (uint)16L, c.RA); // sw $ra,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)16L, c.RA);
            // Requests 850 entries, which is 13600 bytes at 16 bytes per entry.
            c.A1 = (uint)850L; // li $a1,850
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = (uint)2148245688L; // la $ra,$L800BA0B8
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AllocArtResource__FP18Track_tArtresourcei(c, m); // jal AllocArtResource__FP18Track_tArtresourcei
            // A0 is set only after the first call returns, because that callee changes A0. This
            // second request is for 3400 bytes.
            c.A0 = (uint)3400L; // li $a0,3400
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = (uint)2148245696L; // la $ra,$L800BA0C0
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            BWAllocMem__Fl(c, m); // jal BWAllocMem__Fl
            c.RA = mem.ReadU32(c.SP + (uint)16L); // lw $ra,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)16L, c.RA);
            // The pointer from the 3400-byte allocation is kept at GP+3960. Reloading RA before
            // this store does not affect the stored value.
            mem.WriteU32(c.GP + (uint)3960L, c.V0); // sw $v0,3960($gp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + (uint)3960L, c.V0);
            uint ps1 = c.SP; // addiu $sp,$sp,24
            c.SP = c.SP + (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ps1);
            return; // jr $ra
        }

        /// <summary>
        /// Dispatch entry for hook slot 1265.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1265)]
        public static void DeInitArtResources__Fv(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1265];
            if (_h != null) { _h(c, m); return; }
            DeInitArtResources__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DeInitArtResources__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint ps0 = c.SP; // addiu $sp,$sp,-24
            c.SP = c.SP - (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, ps0);
            c.V0 = (uint)2148663296L; // lui $v0, 32786
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + (uint)16L, c.RA); // sw $ra,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)16L, c.RA);
            // The address 0x80120000 - 2988 equals the record base (0x80120000 - 3000) plus 12, so
            // this clears the memory pointer that AllocArtResource__FP18Track_tArtresourcei
            // stored. It is cleared before func_8008C420 is called.
            mem.WriteU32(c.V0 - (uint)2988L, 0u); // sw $zero,-2988($v0)
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - (uint)2988L, 0u);
            c.RA = (uint)2148245732L; // la $ra,$L800BA0E4
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // RA was set to the return label just before this call, and it is restored from SP+16
            // after it, because the call path changes RA.
            func_8008C420(c, m); // jal func_8008C420
            c.RA = mem.ReadU32(c.SP + (uint)16L); // lw $ra,16($sp)
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)16L, c.RA);
            uint ps1 = c.SP; // addiu $sp,$sp,24
            c.SP = c.SP + (uint)24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, ps1);
            return; // jr $ra
        }

        /// <summary>
        /// Dispatch entry for hook slot 1266: a registered hook runs in place of
        /// LoadShapesAndMakePmx__FPcP12Draw_tPixMapiii_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1266)]
        public static void LoadShapesAndMakePmx__FPcP12Draw_tPixMapiii(CpuContext c, IMemory m)
        {
            var _h = __HookSlots[1266];
            if (_h != null) { _h(c, m); return; }
            LoadShapesAndMakePmx__FPcP12Draw_tPixMapiii_Orig(c, m);
        }
    }
}
