/*
 * Projects one 3D point through the GTE and, if it passes a position test, draws a single-colour
 * flare at its screen position. Each public entry has a hook slot for mods: it checks its slot in
 * __HookSlots and either runs the registered hook or falls back to its _Orig body. The _Orig body
 * follows the MIPS code it mirrors. It reads arguments from CpuContext registers, where A0 holds
 * the address of the input vector, and keeps its locals in a 0x40-byte frame below SP. It passes
 * draw arguments to Flare_SingleColorTex__FP7DVECTORP7CVECTORiici through A0–A3 and the stack
 * words at SP+0x10 and SP+0x14. When PGXP CPU tracking is on, each register and memory step is
 * also reported to PgxpCpu.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Chooses between a mod hook for slot 1462 and the built-in body. Both paths get the same
        /// CpuContext and memory, so a hook reads and may change exactly the register and stack
        /// state the built-in body would use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1462)]
        public static void Flare_Moon__FP7SVECTORP15Draw_FlareCache(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The index 1462 matches the HookSlot attribute above. A null entry means no hook is
            // installed.
            var hook = __HookSlots[1462];
            // A registered hook fully replaces the routine, and the _Orig body does not run. The
            // hook must therefore handle any SP, RA and drawing work itself.
            if (hook != null) { hook(c, m); return; }
            // With no hook installed, the built-in body runs with the caller's context and memory
            // unchanged.
            Flare_Moon__FP7SVECTORP15Draw_FlareCache_Orig(c, m);
        }
        
        /// <summary>
        /// The body first sets a Y offset in A2: 0x78 (120), or 0x3C (60) when the word at
        /// 0x801144B0 equals 1. It loads the vector at A0 into GTE V0, runs RTPS, and saves
        /// MAC1–MAC3 to SP+0x18..0x20 and SXY2 to SP+0x30. It then replaces the upper half of the
        /// stored SXY2 word, the Y half, with MAC2 &gt;&gt; 2 plus the offset. For example, MAC2 =
        /// 200 with the flag not set gives 50 + 120 = 170. RA is saved at SP+0x38 on both sides of
        /// the first branch because the later jal overwrites it. At the end, RA and SP are
        /// restored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Flare_Moon__FP7SVECTORP15Draw_FlareCache_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory _m)
        {
            // The cast requires a PSMemory, and any other IMemory throws InvalidCastException
            // here. The GTE load and store steps below (Lwc2 and Swc2) report to PgxpCpu without
            // checking CpuTracking, unlike the other steps. The colour word 0x00808080 written at
            // SP+0x28 becomes the second draw argument. In memory its bytes read 0x80, 0x80, 0x80,
            // 0x00.
            RecompOne.Runtime.Memory.PSMemory m = (RecompOne.Runtime.Memory.PSMemory)_m;
            
            // addiu        $sp, $sp, -0x40       | 
            uint packed_tmp_0 = c.SP; c.SP = c.SP + 0xFFFFFFC0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0xFFC0), c.SP, packed_tmp_0);
            // li           $a2, 0x78             | $a2 = 00000078
            c.A2 = 0x78; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // lui          $v0, 0x8011           | $v0 = 80110000
            c.V0 = unchecked((uint)((int)0x8011 << 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // lw           $v1, 0x44B0($v0)      | 
            c.V1 = m.ReadU32(c.V0 + 0x000044B0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 0x000044B0, c.V1);
            // li           $v0, 0x1              | $v0 = 00000001
            c.V0 = 0x1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // bne          $v1, $v0              | 
            if (c.V1 != c.V0)
            {
                // sw           $ra, 0x38($sp)        | 
                unchecked { m.WriteU32(c.SP + 0x00000038, ((uint)(c.RA))); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x00000038, c.RA);
            }
            else
            {
                // sw           $ra, 0x38($sp)        | 
                unchecked { m.WriteU32(c.SP + 0x00000038, ((uint)(c.RA))); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x00000038, c.RA);
                // li           $a2, 0x3C             | $a2 = 0000003C
                c.A2 = 0x3C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            }
            // lwc2         $0, 0x0($a0)          | 
            uint packed_c2_tmp_1 = m.ReadU32(c.A0 + 0x00000000); RecompOne.Runtime.Gte.Write(0, packed_c2_tmp_1); RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.A0 + 0x00000000, packed_c2_tmp_1);
            // lwc2         $1, 0x4($a0)          | 
            uint packed_c2_tmp_2 = m.ReadU32(c.A0 + 0x00000004); RecompOne.Runtime.Gte.Write(1, packed_c2_tmp_2); RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.A0 + 0x00000004, packed_c2_tmp_2);
            // rtps                               | 
            RecompOne.Runtime.Gte.Rtps(12, false);
            // lui          $v0, 0x80             | $v0 = 00800000
            packed_tmp_0 = unchecked((uint)((int)0x80 << 16)); c.V0 = packed_tmp_0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // ori          $v0, $v0, 0x8080      | $v0 = 00808080
            c.V0 = c.V0 | 0x8080; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 0x8080, c.V0, packed_tmp_0);
            // sw           $v0, 0x28($sp)        | 
            unchecked { m.WriteU32(c.SP + 0x00000028, ((uint)(c.V0))); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x00000028, c.V0);
            // addiu        $v0, $sp, 0x18        | 
            packed_tmp_0 = c.SP; c.V0 = c.SP + 0x00000018; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 29, 0x18, c.V0, packed_tmp_0);
            // swc2         $25, 0x0($v0)         | 
            uint packed_c2_tmp_3 = RecompOne.Runtime.Gte.Read(25); unchecked { m.WriteU32(c.V0 + 0x00000000, ((uint)(packed_c2_tmp_3))); } RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(25, c.V0 + 0x00000000, packed_c2_tmp_3);
            // swc2         $26, 0x4($v0)         | 
            uint packed_c2_tmp_4 = RecompOne.Runtime.Gte.Read(26); unchecked { m.WriteU32(c.V0 + 0x00000004, ((uint)(packed_c2_tmp_4))); } RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(26, c.V0 + 0x00000004, packed_c2_tmp_4);
            // swc2         $27, 0x8($v0)         | 
            uint packed_c2_tmp_5 = RecompOne.Runtime.Gte.Read(27); unchecked { m.WriteU32(c.V0 + 0x00000008, ((uint)(packed_c2_tmp_5))); } RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(27, c.V0 + 0x00000008, packed_c2_tmp_5);
            // addiu        $a0, $sp, 0x30        | 
            packed_tmp_0 = c.SP; c.A0 = c.SP + 0x00000030; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 0x30, c.A0, packed_tmp_0);
            // swc2         $14, 0x0($a0)         | 
            uint packed_c2_tmp_6 = RecompOne.Runtime.Gte.Read(14); unchecked { m.WriteU32(c.A0 + 0x00000000, ((uint)(packed_c2_tmp_6))); } RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.A0 + 0x00000000, packed_c2_tmp_6);
            // lw           $v0, 0x1C($sp)        | 
            c.V0 = m.ReadU32(c.SP + 0x0000001C); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.SP + 0x0000001C, c.V0);
            // lw           $v1, 0x18($sp)        | 
            c.V1 = m.ReadU32(c.SP + 0x00000018); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 0x00000018, c.V1);
            // lw           $a1, 0x20($sp)        | 
            c.A1 = m.ReadU32(c.SP + 0x00000020); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 0x00000020, c.A1);
            // sra          $v0, $v0, 2           | 
            packed_tmp_0 = c.V0; c.V0 = (uint)((int)c.V0 >> (2 & 31)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 2 & 31, c.V0, packed_tmp_0);
            // addu         $v0, $v0, $a2         | 
            packed_tmp_0 = c.V0; c.V0 = c.V0 + c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, packed_tmp_0, c.A2);
            // sh           $v0, 0x32($sp)        | 
            unchecked { m.WriteU16(c.SP + 0x00000032, (ushort)(c.V0)); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x00000032, c.V0);
            // slt          $v0, $a1, $v1         | 
            packed_tmp_0 = c.A1; c.V0 = (uint)((int)c.A1 < (int)c.V1 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 3, c.V0, c.A1, c.V1);
            // bnez         $v0                   | 
            if (c.V0 != 0u)
            {
                // subu         $v0, $zero, $v1       | 
                c.V0 = (uint)(0 - (int)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
            }
            else
            {
                // subu         $v0, $zero, $v1       | 
                c.V0 = (uint)(0 - (int)c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 3, c.V0, 0u, c.V1);
                // slt          $v0, $a1, $v0         | 
                packed_tmp_0 = c.A1; c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1 : 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, c.A1, c.V0);
                // bnez         $v0                   | 
                if (c.V0 != 0u)
                {
                    // addiu        $a1, $sp, 0x28        | 
                    packed_tmp_0 = c.SP; c.A1 = c.SP + 0x00000028; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 0x28, c.A1, packed_tmp_0);
                }
                else
                {
                    // addiu        $a1, $sp, 0x28        | 
                    packed_tmp_0 = c.SP; c.A1 = c.SP + 0x00000028; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 0x28, c.A1, packed_tmp_0);
                    // li           $a2, 0x10             | $a2 = 00000010
                    c.A2 = 0x10; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    // lui          $v0, 0x8014           | $v0 = 80140000
                    c.V0 = unchecked((uint)((int)0x8014 << 16)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // lw           $v0, -0x1568($v0)     | 
                    c.V0 = m.ReadU32(c.V0 + 0xFFFFEA98); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 0xFFFFEA98, c.V0);
                    // move         $a3, $a2              | 
                    c.A3 = c.A2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 6, c.A3);
                    // sw           $z0, 0x10($sp)        | M[00000010+$sp] = 00000000
                    unchecked { m.WriteU32(c.SP + 0x00000010, ((uint)(0))); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 0x00000010, 0u);
                    // addiu        $v0, $v0, -0x2        | 
                    packed_tmp_0 = c.V0; c.V0 = c.V0 + 0xFFFFFFFE; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFFFE), c.V0, packed_tmp_0);
                    // sw           $v0, 0x14($sp)        | 
                    unchecked { m.WriteU32(c.SP + 0x00000014, ((uint)(c.V0))); } if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x00000014, c.V0);
                    // jal          0x8005B42C            | $ra = 800D02C4
                    c.RA = 0x800D02C4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // This call is reached only when MAC3 >= MAC1 and MAC3 >= -MAC1, compared as
                    // signed values, so MAC3 must be at least |MAC1|. For example, with MAC1 = -50
                    // the flare draws for MAC3 = 50 but not for MAC3 = 40. The arguments are: A0 =
                    // SP+0x30, the X/Y pair with the adjusted Y; A1 = SP+0x28, the colour word; A2
                    // = A3 = 0x10; the stack word at SP+0x10 = 0; and SP+0x14 = the word at
                    // 0x8013EA98 minus 2. A2 no longer holds the Y offset at this point. RA is set
                    // to 0x800D02C4 first, so the callee sees the return address a real jal would
                    // leave.
                    Flare_SingleColorTex__FP7DVECTORP7CVECTORiici(c, m);
                }
            }
            // lw           $ra, 0x38($sp)        | 
            c.RA = m.ReadU32(c.SP + 0x00000038); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x00000038, c.RA);
            // addiu        $sp, $sp, 0x40        | 
            packed_tmp_0 = c.SP; c.SP = c.SP + 0x00000040; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)0x40), c.SP, packed_tmp_0);
        }
        
        /// <summary>
        /// Public entry for slot 1463, using the same dispatch as the flare entry. A hook in
        /// __HookSlots[1463] replaces the routine; otherwise
        /// Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii_Orig runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1463)]
        public static void Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The index 1463 matches the HookSlot attribute. A null entry means the built-in body
            // is used.
            var hook = __HookSlots[1463];
            // When a hook is present, it runs instead of the built-in body, and control returns
            // without calling _Orig.
            if (hook != null) { hook(c, m); return; }
            // Fallback path: the register state and memory pass straight through to the built-in
            // body.
            Horizon_InterpolateLineSCoords__FP7DVECTORN20Piii_Orig(c, m);
        }
        
    }
}
