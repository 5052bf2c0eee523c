using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Recompiled;
using RecompOne.Runtime.Pgxp;

namespace Recompiled  {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Runs Hud_InitTables, scans the entry table at 0x801144A4 to set the flag at GP+5088,
        /// picks a vertical offset into GP+5136, then registers views with Draw_SetView and keeps
        /// each returned handle in a GP slot. Which slots get written depends on the layout chosen
        /// from the word at 0x801144B0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_CreateHudViews__Fv_Orig(CpuContext c, IMemory m) {
            // When tracking is on, every step mirrors its effect to PgxpCpu using the MIPS
            // register numbers (29 is sp, 31 is ra). A changed step needs its mirror changed too,
            // or the tracked values drift from c.
            PSMemory b = (PSMemory)m;
            uint TMP; long TMP64;
            // RA is saved because each jal overwrites c.RA. S0–S2 are saved because this method
            // uses them to carry values across calls. All four are reloaded before SP is released.
            TMP = c.SP; c.SP = c.SP - 56; if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)-56, c.SP, TMP); } // addiu $sp, $sp, 0xffc8
            b.WriteU32(c.SP + 52, c.RA); if(Pgxp.CpuTracking){PgxpCpu.Sw(31, c.SP + 52, c.RA); } // sw $ra, 0x34($sp)
            b.WriteU32(c.SP + 48, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 48, c.S2); } // sw $s2, 0x30($sp)
            b.WriteU32(c.SP + 44, c.S1); if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 44, c.S1); } // sw $s1, 0x2c($sp)
            b.WriteU32(c.SP + 40, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 40, c.S0); } // sw $s0, 0x28($sp)
            // c.RA is set to the return address at this call site before each call, so the callee
            // sees the same RA it would get from jal.
            c.RA = (uint)(0x800D27F8); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Hud_InitTables__Fv
            Hud_InitTables__Fv(c, m);
            c.V0 = (uint)(0x80110000); if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0); } // lui $v0, 0x8011
            TMP = c.V0; c.V0 = c.V0 + 17572; if(Pgxp.CpuTracking){PgxpCpu.Addi(2, 2, (short)17572, c.V0, TMP); } // addiu $v0, $v0, 0x44a4
            c.A0 = (uint)(b.ReadU32(c.V0 + 964)); if(Pgxp.CpuTracking){PgxpCpu.Lw(4, c.V0 + 964, c.A0); } // lw $a0, 0x3c4($v0)
            // The flag is cleared before the scan. It stays 0 when the count is 0 or less, or when
            // no entry has bit 0x40. It lives in memory, so it outlasts this call.
            b.WriteU32(c.GP + 5088, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.GP + 5088, (uint)(0)); } // sw $zero, 0x13e0($gp)
            c.V1 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(3, 0, c.V1); } // move $v1, $zero
            // The test is signed, so a zero or negative count skips the scan. Otherwise the loop
            // checks its condition at the bottom and runs at least once.
            if ((int)(c.A0) <= 0) goto L5;
            c.A2 = (uint)(1); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 1
            c.A1 = (uint)(c.A0); if(Pgxp.CpuTracking){PgxpCpu.Move(5, 4, c.A1); } // move $a1, $a0
            c.A0 = (uint)(c.V0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 2, c.A0); } // move $a0, $v0
// Entry i's word is at 0x801144A4 + 984 + 180·i; for example, i = 2 reads offset 1344. The poll
// gives pending interrupts a chance to run on each pass.
L1:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(b.ReadU32(c.A0 + 984)); if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A0 + 984, c.V0); } // lw $v0, 0x3d8($a0)
            TMP = c.V0; c.V0 = c.V0 & 64; if(Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, (ushort)64, c.V0, TMP); } // andi $v0, $v0, 0x40
            if (c.V0 == 0) goto L4;
            // This only ever sets the flag to 1 (A2) and never clears it, so one matching entry is
            // enough.
            b.WriteU32(c.GP + 5088, c.A2); if(Pgxp.CpuTracking){PgxpCpu.Sw(6, c.GP + 5088, c.A2); } // sw $a2, 0x13e0($gp)
L4:
            TMP = c.V1; c.V1 = c.V1 + 1; if(Pgxp.CpuTracking){PgxpCpu.Addi(3, 3, (short)1, c.V1, TMP); } // addiu $v1, $v1, 0x1
            // The compare is signed and A1 holds the count read before the loop, so later changes
            // to base+964 do not affect the trip count.
            TMP = c.V1; TMP64 = (int)c.A1; c.V0 = (uint)(((int)TMP < (int)TMP64) ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slt(2, 3, 5, c.V0, TMP, (uint)TMP64); } // slt $v0, $v1, $a1
            TMP = c.A0; c.A0 = c.A0 + 180; if(Pgxp.CpuTracking){PgxpCpu.Addi(4, 4, 180, c.A0, TMP); } // addiu $a0, $a0, 0xb4
            if (c.V0 != 0) goto L1;
L5:
            c.V0 = (uint)(0x80110000); if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0); } // lui $v0, 0x8011
            TMP = c.V0; c.A0 = c.V0 + 17572; if(Pgxp.CpuTracking){PgxpCpu.Addi(4, 2, (short)17572, c.A0, TMP); } // addiu $a0, $v0, 0x44a4
            c.V1 = (uint)(b.ReadU32(c.A0 + 968)); if(Pgxp.CpuTracking){PgxpCpu.Lw(3, c.A0 + 968, c.V1); } // lw $v1, 0x3c8($a0)
            // The compare is signed, so a negative value at base+968 takes the L3 path.
            TMP = c.V1; TMP64 = (int)(2); c.V0 = (uint)(((int)TMP < (int)TMP64) ? 1 : 0); if(Pgxp.CpuTracking){PgxpCpu.Slti(2, 3, (short)2, c.V0, TMP); } // slti $v0, $v1, 0x2
            if (c.V0 != 0) goto L3;
            c.V0 = (uint)(4294967290); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, -6
            b.WriteU32(c.GP + 5136, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5136, c.V0); } // sw $v0, 0x1410($gp)
            c.V0 = (uint)(0x80110000); if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0); } // lui $v0, 0x8011
            goto L9;
L3:
            c.V0 = (uint)(4294967290); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, -6
            c.V0 = (uint)(b.ReadU32(c.A0 + 972)); if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.A0 + 972, c.V0); } // lw $v0, 0x3cc($a0)
            // addu wraps without trapping, and only an exact sum of 1 matches.
            TMP = c.V1; TMP64 = c.V0; c.V0 = (uint)((long)TMP + TMP64); if(Pgxp.CpuTracking){PgxpCpu.Add(2, 3, 2, c.V0, TMP, (uint)TMP64); } // addu $v0, $v1, $v0
            c.V1 = (uint)(1); if(Pgxp.CpuTracking){PgxpCpu.Const(3, c.V1); } // addiu $v1, $zero, 1
            if (c.V0 == c.V1) goto L6;
            c.V0 = (uint)(8); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 8
            c.V0 = (uint)(b.ReadU32(c.GP + 5088)); if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.GP + 5088, c.V0); } // lw $v0, 0x13e0($gp)
            if (c.V0 == 0) goto L7;
L6:
            c.V0 = (uint)(8); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 8
            b.WriteU32(c.GP + 5136, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5136, c.V0); } // sw $v0, 0x1410($gp)
            c.V0 = (uint)(0x80110000); if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0); } // lui $v0, 0x8011
            goto L9;
L7:
            c.V0 = (uint)(8); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 8
            b.WriteU32(c.GP + 5136, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.GP + 5136, (uint)(0)); } // sw $zero, 0x1410($gp)
            c.V0 = (uint)(0x80110000); if(Pgxp.CpuTracking){PgxpCpu.Lui(2, c.V0); } // lui $v0, 0x8011
// All three paths into L9 load 0x80110000 into V0 first. This read of 0x801144B0 depends on that.
L9:
            c.V0 = (uint)(b.ReadU32(c.V0 + 17584)); if(Pgxp.CpuTracking){PgxpCpu.Lw(2, c.V0 + 17584, c.V0); } // lw $v0, 0x44b0($v0)
            c.S2 = (uint)(1); if(Pgxp.CpuTracking){PgxpCpu.Const(18, c.S2); } // addiu $s2, $zero, 1
            // Only a value of exactly 1 takes the six-view layout; any other value goes to L8. S2
            // holds 1 in both layouts because S registers survive calls, and it is passed as the
            // ninth argument of every call.
            if (c.V0 != c.S2) goto L8;
            c.A0 = (uint)(255); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0xff
            c.A0 = (uint)(261); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0x105
            c.A2 = (uint)(581); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x245
            c.S1 = (uint)(45); if(Pgxp.CpuTracking){PgxpCpu.Const(17, c.S1); } // addiu $s1, $zero, 0x2d
            c.A1 = (uint)(b.ReadU32(c.GP + 5136)); if(Pgxp.CpuTracking){PgxpCpu.Lw(5, c.GP + 5136, c.A1); } // lw $a1, 0x1410($gp)
            c.S0 = (uint)(48); if(Pgxp.CpuTracking){PgxpCpu.Const(16, c.S0); } // addiu $s0, $zero, 0x30
            // Arguments five to nine go at SP+16 to SP+32, above the 16 bytes the o32 convention
            // reserves for a0–a3. The saved registers sit at SP+40 to SP+52 in the 56-byte frame,
            // so the two areas do not overlap.
            b.WriteU32(c.SP + 16, c.S1); if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 16, c.S1); } // sw $s1, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            // y is 318 plus the offset, which gives 312, 326 or 318 for offsets −6, 8 or 0. The
            // same y is passed in both a1 and a3.
            TMP = c.A1; c.A1 = c.A1 + 318; if(Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)318, c.A1, TMP); } // addiu $a1, $a1, 0x13e
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            c.RA = (uint)(0x800D28EC); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(261); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0x105
            c.A1 = (uint)(b.ReadU32(c.GP + 5136)); if(Pgxp.CpuTracking){PgxpCpu.Lw(5, c.GP + 5136, c.A1); } // lw $a1, 0x1410($gp)
            c.A2 = (uint)(581); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x245
            // Each handle is stored after the next call's arguments are set up but before that
            // call runs, so this saves the first view's handle. Moving a store past the following
            // call would save the wrong handle.
            b.WriteU32(c.GP + 5116, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5116, c.V0); } // sw $v0, 0x13fc($gp)
            b.WriteU32(c.SP + 16, c.S1); if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 16, c.S1); } // sw $s1, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            // y is 425 plus the offset, which gives 419, 433 or 425.
            TMP = c.A1; c.A1 = c.A1 + 425; if(Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)425, c.A1, TMP); } // addiu $a1, $a1, 0x1a9
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            c.RA = (uint)(0x800D291C); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0); } // move $a0, $zero
            c.A1 = (uint)(256); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x100
            c.A2 = (uint)(320); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x140
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            // S1 = 320 and S0 = 120 carry over to the next call as well. Calls three and four
            // differ only in y (256 and 376).
            c.S1 = (uint)(c.A2); if(Pgxp.CpuTracking){PgxpCpu.Move(17, 6, c.S1); } // move $s1, $a2
            c.S0 = (uint)(120); if(Pgxp.CpuTracking){PgxpCpu.Const(16, c.S0); } // addiu $s0, $zero, 0x78
            b.WriteU32(c.GP + 5120, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5120, c.V0); } // sw $v0, 0x1400($gp)
            b.WriteU32(c.SP + 16, c.S1); if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 16, c.S1); } // sw $s1, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D2950); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0); } // move $a0, $zero
            c.A1 = (uint)(376); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x178
            c.A2 = (uint)(320); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x140
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            b.WriteU32(c.GP + 5108, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5108, c.V0); } // sw $v0, 0x13f4($gp)
            b.WriteU32(c.SP + 16, c.S1); if(Pgxp.CpuTracking){PgxpCpu.Sw(17, c.SP + 16, c.S1); } // sw $s1, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D297C); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(277); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0x115
            c.A1 = (uint)(275); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x113
            c.A2 = (uint)(597); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x255
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            // S0 = 28 fills both stack values for the last two calls of this layout.
            c.S0 = (uint)(28); if(Pgxp.CpuTracking){PgxpCpu.Const(16, c.S0); } // addiu $s0, $zero, 0x1c
            b.WriteU32(c.GP + 5112, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5112, c.V0); } // sw $v0, 0x13f8($gp)
            b.WriteU32(c.SP + 16, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 16, c.S0); } // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D29AC); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(277); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0x115
            c.A1 = (uint)(380); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x17c
            c.A2 = (uint)(597); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x255
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            b.WriteU32(c.GP + 5124, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5124, c.V0); } // sw $v0, 0x1404($gp)
            b.WriteU32(c.SP + 16, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 16, c.S0); } // sw $s0, 0x10($sp)
            b.WriteU32(c.SP + 20, c.S0); if(Pgxp.CpuTracking){PgxpCpu.Sw(16, c.SP + 20, c.S0); } // sw $s0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D29D8); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            b.WriteU32(c.GP + 5128, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5128, c.V0); } // sw $v0, 0x1408($gp)
            c.A0 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0); } // move $a0, $zero
            goto L2;
// This layout registers three views plus the shared final one and writes only GP+5116, 5108, 5124
// and 5132. GP+5112, 5120 and 5128 keep whatever they held before.
L8:
            c.A0 = (uint)(255); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0xff
            c.A2 = (uint)(575); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x23f
            c.A1 = (uint)(b.ReadU32(c.GP + 5136)); if(Pgxp.CpuTracking){PgxpCpu.Lw(5, c.GP + 5136, c.A1); } // lw $a1, 0x1410($gp)
            c.V0 = (uint)(45); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 0x2d
            b.WriteU32(c.SP + 16, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 16, c.V0); } // sw $v0, 0x10($sp)
            c.V0 = (uint)(48); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 0x30
            b.WriteU32(c.SP + 20, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 20, c.V0); } // sw $v0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            // y is 420 plus the offset, which gives 414, 428 or 420.
            TMP = c.A1; c.A1 = c.A1 + 420; if(Pgxp.CpuTracking){PgxpCpu.Addi(5, 5, (short)420, c.A1, TMP); } // addiu $a1, $a1, 0x1a4
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            c.RA = (uint)(0x800D2A14); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0); } // move $a0, $zero
            c.A1 = (uint)(256); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x100
            c.A2 = (uint)(320); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x140
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            b.WriteU32(c.GP + 5116, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5116, c.V0); } // sw $v0, 0x13fc($gp)
            c.V0 = (uint)(c.A2); if(Pgxp.CpuTracking){PgxpCpu.Move(2, 6, c.V0); } // move $v0, $a2
            b.WriteU32(c.SP + 16, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 16, c.V0); } // sw $v0, 0x10($sp)
            c.V0 = (uint)(240); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 0xf0
            b.WriteU32(c.SP + 20, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 20, c.V0); } // sw $v0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D2A48); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.A0 = (uint)(184); if(Pgxp.CpuTracking){PgxpCpu.Const(4, c.A0); } // addiu $a0, $zero, 0xb8
            c.A1 = (uint)(277); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x115
            c.A2 = (uint)(504); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x1f8
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            b.WriteU32(c.GP + 5108, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5108, c.V0); } // sw $v0, 0x13f4($gp)
            c.V0 = (uint)(28); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 0x1c
            b.WriteU32(c.SP + 16, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 16, c.V0); } // sw $v0, 0x10($sp)
            b.WriteU32(c.SP + 20, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 20, c.V0); } // sw $v0, 0x14($sp)
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.S2); if(Pgxp.CpuTracking){PgxpCpu.Sw(18, c.SP + 32, c.S2); } // sw $s2, 0x20($sp)
            c.RA = (uint)(0x800D2A78); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            b.WriteU32(c.GP + 5124, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5124, c.V0); } // sw $v0, 0x1404($gp)
            c.A0 = (uint)(0); if(Pgxp.CpuTracking){PgxpCpu.Move(4, 0, c.A0); } // move $a0, $zero
// Both layouts end with this call, using (0, 256, 320, 256, 320, 240, 0, 0, 1), and its handle
// goes to GP+5132. In L8 the second call uses the same arguments but stores its handle at GP+5108.
L2:
            c.A1 = (uint)(256); if(Pgxp.CpuTracking){PgxpCpu.Const(5, c.A1); } // addiu $a1, $zero, 0x100
            c.A2 = (uint)(320); if(Pgxp.CpuTracking){PgxpCpu.Const(6, c.A2); } // addiu $a2, $zero, 0x140
            c.A3 = (uint)(c.A1); if(Pgxp.CpuTracking){PgxpCpu.Move(7, 5, c.A3); } // move $a3, $a1
            c.V0 = (uint)(c.A2); if(Pgxp.CpuTracking){PgxpCpu.Move(2, 6, c.V0); } // move $v0, $a2
            b.WriteU32(c.SP + 16, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 16, c.V0); } // sw $v0, 0x10($sp)
            c.V0 = (uint)(240); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 0xf0
            b.WriteU32(c.SP + 20, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 20, c.V0); } // sw $v0, 0x14($sp)
            c.V0 = (uint)(1); if(Pgxp.CpuTracking){PgxpCpu.Const(2, c.V0); } // addiu $v0, $zero, 1
            b.WriteU32(c.SP + 24, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 24, (uint)(0)); } // sw $zero, 0x18($sp)
            b.WriteU32(c.SP + 28, (uint)(0)); if(Pgxp.CpuTracking){PgxpCpu.Sw(0, c.SP + 28, (uint)(0)); } // sw $zero, 0x1c($sp)
            b.WriteU32(c.SP + 32, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.SP + 32, c.V0); } // sw $v0, 0x20($sp)
            c.RA = (uint)(0x800D2AB0); if(Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA); } // jal Draw_SetView__Fiiiiiiiii
            Draw_SetView__Fiiiiiiiii(c, m);
            c.RA = (uint)(b.ReadU32(c.SP + 52)); if(Pgxp.CpuTracking){PgxpCpu.Lw(31, c.SP + 52, c.RA); } // lw $ra, 0x34($sp)
            c.S2 = (uint)(b.ReadU32(c.SP + 48)); if(Pgxp.CpuTracking){PgxpCpu.Lw(18, c.SP + 48, c.S2); } // lw $s2, 0x30($sp)
            c.S1 = (uint)(b.ReadU32(c.SP + 44)); if(Pgxp.CpuTracking){PgxpCpu.Lw(17, c.SP + 44, c.S1); } // lw $s1, 0x2c($sp)
            c.S0 = (uint)(b.ReadU32(c.SP + 40)); if(Pgxp.CpuTracking){PgxpCpu.Lw(16, c.SP + 40, c.S0); } // lw $s0, 0x28($sp)
            // V0 still holds the last Draw_SetView result here, because the reloads above touch
            // only RA and S0–S2. Any new write to V0 placed before this store would lose that
            // handle.
            b.WriteU32(c.GP + 5132, c.V0); if(Pgxp.CpuTracking){PgxpCpu.Sw(2, c.GP + 5132, c.V0); } // sw $v0, 0x140c($gp)
            TMP = c.SP; c.SP = c.SP + 56; if(Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)56, c.SP, TMP); } // addiu $sp, $sp, 0x38
            return;
        }

    }
}
