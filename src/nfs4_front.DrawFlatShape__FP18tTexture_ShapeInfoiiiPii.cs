/*
 * Runs two MIPS routines as C# over a CpuContext and emulated memory, passing arguments in A0–A3
 * and in stack slots from SP+16 upward, as the guest calling convention does. DrawShapeExtended
 * picks a 32-byte record from one of two tables by a flag bit, or from a table pointer in its
 * seventh argument. It lets AdjustShapeDrawing rewrite the second to fourth arguments through
 * pointers to their stack home slots, then draws through the flat or Gouraud path depending on
 * flag bits 0xC0. The flat path copies the first of four words over the other three and hands off
 * to DrawGouraudShape, so both paths end in the same drawer. Each public entry first checks its
 * hook slot, and an installed handler replaces the whole original body.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using T = ushort;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // DrawFlatShape__FP18tTexture_ShapeInfoiiiPii [func]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(879)] public static void DrawFlatShape__FP18tTexture_ShapeInfoiiiPii(CpuContext c, IMemory m) { var __s = System.Threading.Volatile.Read(ref __HookSlots[879]); if (__s is not null) { __s(c, m); return; } DrawFlatShape__FP18tTexture_ShapeInfoiiiPii_Orig(c, m); }
        /// <summary>
        /// Original body of DrawFlatShape, run by the wrapper above only when hook slot 879 holds
        /// no handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawFlatShape__FP18tTexture_ShapeInfoiiiPii_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            var ram = (PSMemory)m;
            // addiu        $sp, $sp, -0x20
            uint oldSp = c.SP;
            // A 32-byte frame puts the caller's fifth and sixth arguments at SP+48 and SP+52,
            // which is 0x10 and 0x14 above the caller's SP.
            c.SP -= 32;
            // Every Pgxp line mirrors the step just executed to the tracker, and only when
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSp);
            // lw           $v0, 0x30($sp)
            c.V0 = ram.ReadU32(c.SP + 48);
            // V0 is the fifth argument, a pointer to four consecutive words.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48, c.V0);
            // lw           $t0, 0x34($sp)
            c.T0 = ram.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 52, c.T0);
            // sw           $ra, 0x18($sp)
            ram.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // lw           $v1, ($v0)
            c.V1 = ram.ReadU32(c.V0);
            // V1 holds the first word, and the next three stores copy it to offsets 12, 8 and 4,
            // so {5,1,2,3} becomes {5,5,5,5}.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            // sw           $v1, 0xc($v0)
            ram.WriteU32(c.V0 + 12, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12, c.V1);
            // sw           $v1, 8($v0)
            ram.WriteU32(c.V0 + 8, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 8, c.V1);
            // sw           $v1, 4($v0)
            ram.WriteU32(c.V0 + 4, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
            // sw           $v0, 0x10($sp)
            ram.WriteU32(c.SP + 16, c.V0);
            // The fifth and sixth arguments are forwarded unchanged in the outgoing slots, and
            // A0–A3 are untouched, so DrawGouraudShape gets the same arguments with four equal
            // words.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // sw           $t0, 0x14($sp)
            ram.WriteU32(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 20, c.T0);
            // RA is set to the guest return address before the call, so a callee that saves and
            // restores RA keeps the guest's stack contents consistent.
            c.RA = 0x8004EB50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DrawGouraudShape__FP18tTexture_ShapeInfoiiiPii(c, m);
            // lw           $ra, 0x18($sp)
            c.RA = ram.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            // addiu        $sp, $sp, 0x20
            uint spBefore = c.SP;
            // Releasing the frame returns SP to its value on entry.
            c.SP += 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, spBefore);
        }

        /// <summary>
        /// The hook wrapper reads slot 880 with a volatile read; if a handler is installed it runs
        /// alone and the original body below is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(880)] public static void DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(CpuContext c, IMemory m) { var __s = System.Threading.Volatile.Read(ref __HookSlots[880]); if (__s is not null) { __s(c, m); return; } DrawShapeExtended__FiiiiiiP18tDrawShapeExtended_Orig(c, m); }
        // DrawShapeExtended__FiiiiiiP18tDrawShapeExtended [func]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawShapeExtended__FiiiiiiP18tDrawShapeExtended_Orig(CpuContext c, IMemory m)
        {
            var ram = (PSMemory)m;
            // addiu        $sp, $sp, -0x40
            uint oldSp = c.SP;
            // The 64-byte frame puts the home slots of a1, a2 and a3 at SP+68, 72 and 76, and the
            // fifth to seventh arguments at SP+80, 84 and 88.
            c.SP -= 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, oldSp);
            // sw           $s2, 0x38($sp)
            ram.WriteU32(c.SP + 56, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56, c.S2);
            // lw           $s2, 0x54($sp)
            c.S2 = ram.ReadU32(c.SP + 84);
            // S2 is saved before reuse because it carries the sixth argument across the
            // AdjustShapeDrawing call to the final draw.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 84, c.S2);
            // lw           $t2, 0x58($sp)
            c.T2 = ram.ReadU32(c.SP + 88);
            // T2 is the seventh argument, a pointer whose word at +20 is used as a table base when
            // flag 0x200 is set.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 88, c.T2);
            // move         $t0, $a0
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
            // sw           $a1, 0x44($sp)
            ram.WriteU32(c.SP + 68, c.A1);
            // The flags go to their home slot so AdjustShapeDrawing can change them through a
            // pointer; later code reloads them from memory.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 68, c.A1);
            // andi         $a1, $a1, 8
            uint oldA1 = c.A1;
            c.A1 = c.A1 & 8;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 8, c.A1, oldA1);
            // sw           $ra, 0x3c($sp)
            ram.WriteU32(c.SP + 60, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            // sw           $s1, 0x34($sp)
            ram.WriteU32(c.SP + 52, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52, c.S1);
            // sw           $s0, 0x30($sp)
            ram.WriteU32(c.SP + 48, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48, c.S0);
            // sw           $a2, 0x48($sp)
            ram.WriteU32(c.SP + 72, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 72, c.A2);
            // With bit 3 clear the table base is the word at 0x80051C54, and with it set the word
            // at 0x80052EF4. Either way S0 becomes base plus index*32, so index 3 gives base+96.
            if (c.A1 == 0)
            {
                // sw           $a3, 0x4c($sp)
                ram.WriteU32(c.SP + 76, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76, c.A3);
                // lui          $v0, 0x8005
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw           $v1, 0x1c54($v0)
                c.V1 = ram.ReadU32(c.V0 + 7252);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 7252, c.V1);
                // sll          $v0, $t0, 5
                c.V0 = c.T0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 5, c.V0, c.T0);
            }
            else
            {
                // sw           $a3, 0x4c($sp)
                ram.WriteU32(c.SP + 76, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 76, c.A3);
                // lui          $v0, 0x8005
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // lw           $v1, 0x2ef4($v0)
                c.V1 = ram.ReadU32(c.V0 + 12020);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 12020, c.V1);
                // sll          $v0, $t0, 5
                c.V0 = c.T0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 5, c.V0, c.T0);
            }
            // addu         $s0, $v1, $v0
            c.S0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
            // addiu        $v0, $zero, 0x80
            c.V0 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // lw           $a0, 0x50($sp)
            c.A0 = ram.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 80, c.A0);
            // lw           $v1, 0x44($sp)
            c.V1 = ram.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 68, c.V1);
            // andi         $v1, $v1, 0x200
            uint oldV1 = c.V1;
            // T1 = 128 minus the fifth argument is computed on both branches. Flag 0x200 also
            // replaces S0 with the base at T2+20 plus the same index*32 stride.
            c.V1 = c.V1 & 512;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 512, c.V1, oldV1);
            if (c.V1 == 0)
            {
                // subu         $t1, $v0, $a0
                c.T1 = c.V0 - c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 4, c.T1, c.V0, c.A0);
            }
            else
            {
                // subu         $t1, $v0, $a0
                c.T1 = c.V0 - c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(9, 2, 4, c.T1, c.V0, c.A0);
                // lw           $v1, 0x14($t2)
                c.V1 = ram.ReadU32(c.T2 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.T2 + 20, c.V1);
                // sll          $v0, $t0, 5
                c.V0 = c.T0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 5, c.V0, c.T0);
                // addu         $s0, $v1, $v0
                c.S0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, c.S0, c.V1, c.V0);
            }
            // move         $a0, $s0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // addiu        $a1, $sp, 0x48
            c.A1 = c.SP + 72;
            // A1–A3 point at the home slots of a2, a3 and the flags, so the callee can update all
            // three in place.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 72, c.A1, c.SP);
            // addiu        $a2, $sp, 0x4c
            c.A2 = c.SP + 76;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 76, c.A2, c.SP);
            // addiu        $a3, $sp, 0x44
            c.A3 = c.SP + 68;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 68, c.A3, c.SP);
            // sll          $v0, $t1, 0x10
            c.V0 = c.T1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 9, 16, c.V0, c.T1);
            // sra          $v0, $v0, 0x10
            uint oldV0 = c.V0;
            // The shift pair keeps only the low 16 bits of T1 and sign-extends them. A fifth
            // argument of 200 gives -72; 0x10080 gives 128-65664 = -65536, whose low half is 0.
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, oldV0);
            // addiu        $s1, $sp, 0x20
            c.S1 = c.SP + 32;
            // S1 points to a 16-byte local area at SP+32. It is passed to AdjustShapeDrawing and
            // then as the drawer's fifth argument, where DrawFlatShape fills all four words from
            // the first.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 32, c.S1, c.SP);
            // sw           $v0, 0x10($sp)
            ram.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            // sw           $s1, 0x14($sp)
            ram.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // sw           $t2, 0x18($sp)
            ram.WriteU32(c.SP + 24, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 24, c.T2);
            c.RA = 0x8004EC08u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AdjustShapeDrawing__FP18tTexture_ShapeInfoRiN21iPiP18tDrawShapeExtended(c, m);
            // lw           $a1, 0x44($sp)
            c.A1 = ram.ReadU32(c.SP + 68);
            // The flags are reloaded because AdjustShapeDrawing may have rewritten them, and the
            // full reloaded word is passed on as A1.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 68, c.A1);
            // andi         $v0, $a1, 0xc0
            c.V0 = c.A1 & 192;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 192, c.V0, c.A1);
            // Only when bits 0x80 and 0x40 are both clear does the flat path run; for example
            // flags 0x40 or 0xC0 choose DrawGouraudShape.
            if (c.V0 == 0)
            {
                // move         $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // lw           $a2, 0x48($sp)
                c.A2 = ram.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 72, c.A2);
                // lw           $a3, 0x4c($sp)
                c.A3 = ram.ReadU32(c.SP + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 76, c.A3);
                // sw           $s1, 0x10($sp)
                ram.WriteU32(c.SP + 16, c.S1);
                // The drawer's fifth argument is the local area and its sixth is the caller's
                // sixth argument held in S2. A2 and A3 carry the values as left by
                // AdjustShapeDrawing.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                // sw           $s2, 0x14($sp)
                ram.WriteU32(c.SP + 20, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                c.RA = 0x8004EC4Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawFlatShape__FP18tTexture_ShapeInfoiiiPii(c, m);
            }
            else
            {
                // move         $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // lw           $a2, 0x48($sp)
                c.A2 = ram.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 72, c.A2);
                // lw           $a3, 0x4c($sp)
                c.A3 = ram.ReadU32(c.SP + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 76, c.A3);
                // sw           $s1, 0x10($sp)
                ram.WriteU32(c.SP + 16, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16, c.S1);
                // sw           $s2, 0x14($sp)
                ram.WriteU32(c.SP + 20, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 20, c.S2);
                c.RA = 0x8004EC30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawGouraudShape__FP18tTexture_ShapeInfoiiiPii(c, m);
            }
            // lw           $ra, 0x3c($sp)
            c.RA = ram.ReadU32(c.SP + 60);
            // RA and S2, S1, S0 are restored from the slots written on entry, so the caller sees
            // its saved registers unchanged.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            // lw           $s2, 0x38($sp)
            c.S2 = ram.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56, c.S2);
            // lw           $s1, 0x34($sp)
            c.S1 = ram.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52, c.S1);
            // lw           $s0, 0x30($sp)
            c.S0 = ram.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48, c.S0);
            // addiu        $sp, $sp, 0x40
            uint spBefore = c.SP;
            // Adding 64 undoes the entry adjustment and returns SP to the caller's value.
            c.SP += 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, spBefore);
        }

        // ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii [func]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(881)] public static void ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii(CpuContext c, IMemory m) { var __s = System.Threading.Volatile.Read(ref __HookSlots[881]); if (__s is not null) { __s(c, m); return; } ScaleGouraudShape__FP18tTexture_ShapeInfoiiiiiPii_Orig(c, m); }
    }
}
