using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Moves A3 forward by A0*16 + A2, then calls Night_CreateNightTableElement with A0, A1 and
        /// A2 unchanged. For example, A0=2 and A2=5 add 37 to A3. The 24-byte frame exists only to
        /// keep RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_CreateNightTable__FiliPA256_A16_Uc_Orig(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            uint save_SP = c.SP;
            c.SP = c.SP - 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, save_SP);
            // DecodeOffset; sll v0,a0,4
            uint values_arg_save = c.A0;
            // A0 is scaled by 16, so each step of A0 moves A3 by 16 bytes.
            c.V0 = ((uint)c.A0 << 4);
            if (CpuTracking) Sll(2, 4, 4, c.V0, values_arg_save);
            // DecodeOffset; addu a3,a3,v0
            uint addu_lhs_save = c.A3;
            uint addu_rhs_save = c.V0;
            c.A3 = c.A3 + c.V0;
            if (CpuTracking) Add(7, 7, 2, c.A3, addu_lhs_save, addu_rhs_save);
            // DecodeOffset; sw ra,16(sp)
            psmem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // DecodeOffset; addu a3,a3,a2
            uint addu_lhs_save_1 = c.A3;
            uint addu_rhs_save_1 = c.A2;
            // A2 is added unscaled, after the scaled A0.
            c.A3 = c.A3 + c.A2;
            if (CpuTracking) Add(7, 7, 6, c.A3, addu_lhs_save_1, addu_rhs_save_1);
            // DecodeOffset; jal $vram_base + $rom_addr
            c.RA = 0x800DC1A8u; // Set return address just in case the recompiled function doesn't.
            if (CpuTracking) Const(31, c.RA); // Track return address if function doesn't.
            Night_CreateNightTableElement__FiliPUc(c, m);
            // DecodeOffset; lw ra,16(sp)
            c.RA = psmem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            uint save_SP_1 = c.SP;
            c.SP = c.SP + 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, save_SP_1);
            return;
        }
        // Patchable function.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1558)]
        public static void Night_GenerateNextLightningEvent__Fv(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_impl = __HookSlots[1558];
            // A non-null hook runs instead of the original. The original is then never called, so
            // the hook must write every field itself.
            if (__hook_impl is not null) { __hook_impl(c, m); return; }
            Night_GenerateNextLightningEvent__Fv_Orig(c, m);
        }
        /// <summary>
        /// Uses four random draws in a fixed order. Reordering the calls changes which draw feeds
        /// which field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_GenerateNextLightningEvent__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            uint save_SP = c.SP;
            c.SP = c.SP - 24;
            if (CpuTracking) Addi(29, 29, -24, c.SP, save_SP);
            // DecodeOffset; sw ra,16(sp)
            psmem.WriteU32(c.SP + 16, c.RA);
            if (CpuTracking) Sw(31, c.SP + 16, c.RA);
            // DecodeOffset; jal $vram_base + $rom_addr
            c.RA = 0x800DC1C8u; // Set return address just in case the recompiled function doesn't.
            if (CpuTracking) Const(31, c.RA); // Track return address if function doesn't.
            random(c, m);
            // DecodeOffset; lui v1,0x8012
            c.V1 = 0x80120000u;
            if (CpuTracking) Lui(3, c.V1);
            // DecodeOffset; andi v0,v0,0x7ff
            uint origResult = c.V0;
            // The mask plus 31 gives an offset of 31..2078 past the word at 0x80120000-3224.
            c.V0 = c.V0 & 0x7FFu;
            if (CpuTracking) Andi(2, 2, 0x07FF, c.V0, origResult);
            // DecodeOffset; lw v1,-0xc98(v1)
            c.V1 = psmem.ReadU32(c.V1 - 3224);
            if (CpuTracking) Lw(3, c.V1 - 3224, c.V1);
            // DecodeOffset; addiu v0,v0,31
            uint addi_save = c.V0;
            c.V0 = c.V0 + 31;
            if (CpuTracking) Addi(2, 2, 31, c.V0, addi_save);
            // DecodeOffset; addu v1,v1,v0
            uint addu_lhs_save = c.V1;
            uint addu_rhs_save = c.V0;
            c.V1 = c.V1 + c.V0;
            if (CpuTracking) Add(3, 3, 2, c.V1, addu_lhs_save, addu_rhs_save);
            // DecodeOffset; sw v1,5388(gp)
            psmem.WriteU32(c.GP + 5388, c.V1);
            if (CpuTracking) Sw(3, c.GP + 5388, c.V1);
            // DecodeOffset; jal $vram_base + $rom_addr
            c.RA = 0x800DC1E8u; // Set return address just in case the recompiled function doesn't.
            if (CpuTracking) Const(31, c.RA); // Track return address if function doesn't.
            random(c, m);
            // DecodeOffset; andi v0,v0,0xf
            uint origResult_1 = c.V0;
            c.V0 = c.V0 & 0xFu;
            if (CpuTracking) Andi(2, 2, 0x000F, c.V0, origResult_1);
            // DecodeOffset; lw v1,5388(gp)
            c.V1 = psmem.ReadU32(c.GP + 5388);
            if (CpuTracking) Lw(3, c.GP + 5388, c.V1);
            // DecodeOffset; addiu v0,v0,15
            uint addi_save_1 = c.V0;
            // The length is 15..30. The end is start + length. For example, with a base word of
            // 1000 and draws of 100 and 3, the start is 1131 and the end is 1149.
            c.V0 = c.V0 + 15;
            if (CpuTracking) Addi(2, 2, 15, c.V0, addi_save_1);
            // DecodeOffset; addu v0,v1,v0
            uint addu_lhs_save_1 = c.V1;
            uint addu_rhs_save_1 = c.V0;
            c.V0 = c.V1 + c.V0;
            if (CpuTracking) Add(2, 3, 2, c.V0, addu_lhs_save_1, addu_rhs_save_1);
            // DecodeOffset; sw v0,5392(gp)
            psmem.WriteU32(c.GP + 5392, c.V0);
            if (CpuTracking) Sw(2, c.GP + 5392, c.V0);
            // DecodeOffset; sw v1,5396(gp)
            psmem.WriteU32(c.GP + 5396, c.V1);
            if (CpuTracking) Sw(3, c.GP + 5396, c.V1);
            // DecodeOffset; jal $vram_base + $rom_addr
            c.RA = 0x800DC208u; // Set return address just in case the recompiled function doesn't.
            if (CpuTracking) Const(31, c.RA); // Track return address if function doesn't.
            random(c, m);
            // DecodeOffset; andi v0,v0,0xffff
            uint origResult_2 = c.V0;
            // GP+5400 gets only the low 16 bits of the third draw, 0..65535.
            c.V0 = c.V0 & 0xFFFFu;
            if (CpuTracking) Andi(2, 2, 0xFFFF, c.V0, origResult_2);
            // DecodeOffset; sw v0,5400(gp)
            psmem.WriteU32(c.GP + 5400, c.V0);
            if (CpuTracking) Sw(2, c.GP + 5400, c.V0);
            // DecodeOffset; jal $vram_base + $rom_addr
            c.RA = 0x800DC218u; // Set return address just in case the recompiled function doesn't.
            if (CpuTracking) Const(31, c.RA); // Track return address if function doesn't.
            random(c, m);
            // DecodeOffset; lw ra,16(sp)
            c.RA = psmem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(31, c.SP + 16, c.RA);
            // DecodeOffset; andi v0,v0,0x1
            uint origResult_3 = c.V0;
            c.V0 = c.V0 & 0x1u;
            if (CpuTracking) Andi(2, 2, 0x0001, c.V0, origResult_3);
            // DecodeOffset; sb v0,5404(gp)
            psmem.WriteU8(c.GP + 5404, (byte)c.V0);
            if (CpuTracking) InvalidateMem(c.GP + 5404, c.V0);
            uint save_SP_1 = c.SP;
            c.SP = c.SP + 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, save_SP_1);
            return;
        }
        // Patchable function.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1559)]
        public static void Night_PauseLightningEffect__Fi(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_impl = __HookSlots[1559];
            // A non-null hook fully replaces the original routine.
            if (__hook_impl is not null) { __hook_impl(c, m); return; }
            Night_PauseLightningEffect__Fi_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Night_PauseLightningEffect__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory psmem = (PSMemory)m;
            // DecodeOffset; lui v1,0x8011
            c.V1 = 0x80110000u;
            if (CpuTracking) Lui(3, c.V1);
            // DecodeOffset; addiu v1,v1,0x570
            uint save_V1 = c.V1;
            c.V1 = c.V1 + 0x570;
            if (CpuTracking) Addi(3, 3, 1392, c.V1, save_V1);
            // DecodeOffset; sll v0,a0,4
            uint values_arg_save = c.A0;
            // Entries are 272 bytes apart, computed as ((A0<<4)+A0)<<4. For example, A0=3 gives
            // 816, entry 0x801108A0, and a halfword at 0x8011092C.
            c.V0 = ((uint)c.A0 << 4);
            if (CpuTracking) Sll(2, 4, 4, c.V0, values_arg_save);
            // DecodeOffset; addu v0,v0,a0
            uint addu_lhs_save = c.V0;
            uint addu_rhs_save = c.A0;
            c.V0 = c.V0 + c.A0;
            if (CpuTracking) Add(2, 2, 4, c.V0, addu_lhs_save, addu_rhs_save);
            // DecodeOffset; sll v0,v0,4
            uint values_arg_save_1 = c.V0;
            c.V0 = ((uint)c.V0 << 4);
            if (CpuTracking) Sll(2, 2, 4, c.V0, values_arg_save_1);
            // DecodeOffset; addu v0,v0,v1
            uint addu_lhs_save_1 = c.V0;
            uint addu_rhs_save_1 = c.V1;
            c.V0 = c.V0 + c.V1;
            if (CpuTracking) Add(2, 2, 3, c.V0, addu_lhs_save_1, addu_rhs_save_1);
            // DecodeOffset; lui a0,0x8011
            c.A0 = 0x80110000u;
            if (CpuTracking) Lui(4, c.A0);
            // DecodeOffset; lui v1,0x8012
            c.V1 = 0x80120000u;
            if (CpuTracking) Lui(3, c.V1);
            // DecodeOffset; addiu v1,v1,0x202c
            uint save_V1_1 = c.V1;
            c.V1 = c.V1 + 0x202C;
            if (CpuTracking) Addi(3, 3, 8220, c.V1, save_V1_1);
            // DecodeOffset; lw a0,0x44e0(a0)
            c.A0 = psmem.ReadU32(c.A0 + 17632);
            if (CpuTracking) Lw(4, c.A0 + 17632, c.A0);
            // DecodeOffset; lh a1,140(v0)
            c.A1 = unchecked((uint)(short)psmem.ReadU16(c.V0 + 140));
            if (CpuTracking) Lh(5, c.V0 + 140, c.A1);
            // DecodeOffset; sll a0,a0,3
            uint values_arg_save_2 = c.A0;
            // The index word is scaled by 8, selecting a pair of words at 0x8012202C: the lower
            // bound at +0 and the upper bound at +4.
            c.A0 = ((uint)c.A0 << 3);
            if (CpuTracking) Sll(4, 4, 3, c.A0, values_arg_save_2);
            // DecodeOffset; addu a0,a0,v1
            uint addu_lhs_save_2 = c.A0;
            uint addu_rhs_save_2 = c.V1;
            c.A0 = c.A0 + c.V1;
            if (CpuTracking) Add(4, 4, 3, c.A0, addu_lhs_save_2, addu_rhs_save_2);
            // DecodeOffset; lw v0,0(a0)
            c.V0 = psmem.ReadU32(c.A0);
            if (CpuTracking) Lw(2, c.A0, c.V0);
            // DecodeOffset; lw a0,4(a0)
            c.A0 = psmem.ReadU32(c.A0 + 4);
            if (CpuTracking) Lw(4, c.A0 + 4, c.A0);
            // DecodeOffset; slt v0,v0,a1
            uint lhs_int = c.V0;
            uint rhs_int = c.A1;
            // Both tests are strict, so a value equal to either bound counts as outside.
            c.V0 = unchecked((int)lhs_int < (int)rhs_int ? 1u : 0u);
            if (CpuTracking) Slt(2, 2, 5, c.V0, lhs_int, rhs_int);
            // DecodeOffset; beqz v0
            if (c.V0 == 0) {
                // DecodeOffset; move v1,zero
                c.V1 = 0 + 0;
                if (CpuTracking) Move(3, 0, c.V1);
            }
            else {
                // DecodeOffset; move v1,zero
                c.V1 = 0 + 0;
                if (CpuTracking) Move(3, 0, c.V1);
                // DecodeOffset; slt v1,a1,a0
                uint lhs_int_1 = c.A1;
                uint rhs_int_1 = c.A0;
                c.V1 = unchecked((int)lhs_int_1 < (int)rhs_int_1 ? 1u : 0u);
                if (CpuTracking) Slt(3, 5, 4, c.V1, lhs_int_1, rhs_int_1);
            }
            // DecodeOffset; lui v0,0x8014
            c.V0 = 0x80140000u;
            if (CpuTracking) Lui(2, c.V0);
            // DecodeOffset; lw v0,-0x1134(v0)
            c.V0 = psmem.ReadU32(c.V0 - 4404);
            if (CpuTracking) Lw(2, c.V0 - 4404, c.V0);
            // DecodeOffset; beqz v0
            if (c.V0 == 0) {
                // DecodeOffset; li v1,1
                c.V1 = 1u;
                if (CpuTracking) Const(3, c.V1);
            }
            // DecodeOffset; beqz v1
            if (c.V1 == 0) {
                // DecodeOffset; lui v0,0x8012
                c.V0 = 0x80120000u;
                if (CpuTracking) Lui(2, c.V0);
            }
            else {
                // DecodeOffset; lui v0,0x8012
                c.V0 = 0x80120000u;
                if (CpuTracking) Lui(2, c.V0);
                // DecodeOffset; lw v0,-0xc98(v0)
                c.V0 = psmem.ReadU32(c.V0 - 3224);
                if (CpuTracking) Lw(2, c.V0 - 3224, c.V0);
                // DecodeOffset; sw v0,5388(gp)
                psmem.WriteU32(c.GP + 5388, c.V0);
                if (CpuTracking) Sw(2, c.GP + 5388, c.V0);
                // DecodeOffset; sw v0,5392(gp)
                psmem.WriteU32(c.GP + 5392, c.V0);
                if (CpuTracking) Sw(2, c.GP + 5392, c.V0);
            }
            return;
        }
        // Patchable function.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1560)]
        public static void Night_DoLightningEffect__FP13DRender_tView(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory> __hook_impl = __HookSlots[1560];
            // A non-null hook runs in place of the original, which is then skipped.
            if (__hook_impl is not null) { __hook_impl(c, m); return; }
            Night_DoLightningEffect__FP13DRender_tView_Orig(c, m);
        }
    }
}
