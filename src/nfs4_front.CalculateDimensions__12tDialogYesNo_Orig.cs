namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CalculateDimensions__12tDialogYesNo_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint __sw_oldsp = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, __sw_oldsp);
        }
        mem.WriteU32(unchecked(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
        }
        mem.WriteU32(unchecked(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, unchecked(c.SP + 20), c.RA);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.RA = 2147588904U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        CalculateDimensions__20tDialogMessageString(c, m);
        c.V0 = (uint)(short)mem.ReadU16(unchecked(c.S0 + 130));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, unchecked(c.S0 + 130), c.V0);
        }
        if (c.V0 != 0)
        {
            c.V0 = 2148794368U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148794368U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU32(unchecked(c.V0 - 4212));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, unchecked(c.V0 - 4212), c.V1);
            }
            c.V0 = mem.ReadU32(unchecked(c.S0 + 116));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, unchecked(c.S0 + 116), c.V0);
            }
            uint __psx_sub_d_1 = c.V1, __psx_sub_b_1 = c.V0;
            c.A0 = __psx_sub_d_1 - __psx_sub_b_1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(4, 3, 2, c.A0, __psx_sub_d_1, __psx_sub_b_1);
            }
            uint __psx_slti_b_1 = c.A0;
            c.V0 = unchecked((uint)((int)c.A0 < 50 ? 1 : 0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 4, unchecked((short)50), c.V0, __psx_slti_b_1);
            }
            if (c.V0 == 0)
            {
                c.V0 = 1374355456U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = mem.ReadU16(unchecked(c.S0 + 108));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, unchecked(c.S0 + 108), c.V0);
                }
                uint __psx_addiu_d_1 = c.V0, __psx_addiu_a_1 = c.V0;
                c.V0 = __psx_addiu_a_1 + 15u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)15), c.V0, __psx_addiu_d_1);
                }
            }
            else
            {
                c.V0 = 1374355456U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint __psx_ori_d_1 = c.V0, __psx_ori_a_1 = c.V0;
                c.V0 = __psx_ori_a_1 | 34079u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Ori(2, 2, unchecked((ushort)34079), c.V0, __psx_ori_d_1);
                }
                uint __psx_sll_b_1 = c.A0;
                c.V1 = c.A0 << 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 4, 4, c.V1, __psx_sll_b_1);
                }
                uint __psx_subu_d_1 = c.V1, __psx_subu_b_1 = c.A0;
                c.V1 = __psx_subu_d_1 - __psx_subu_b_1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(3, 3, 4, c.V1, __psx_subu_d_1, __psx_subu_b_1);
                }
                uint __psx_mult_a_1 = c.V1, __psx_mult_b_1 = c.V0;
                long __psx_mult_p_1 = (long)(int)__psx_mult_a_1 * (long)(int)__psx_mult_b_1;
                c.LO = (uint)__psx_mult_p_1;
                c.HI = (uint)(__psx_mult_p_1 >> 32);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(3, 2, c.HI, c.LO, __psx_mult_a_1, __psx_mult_b_1, true);
                }
                uint __psx_sra_b_1 = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 31));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(3, 3, 31, c.V1, __psx_sra_b_1);
                }
                c.V0 = mem.ReadU16(unchecked(c.S0 + 108));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, unchecked(c.S0 + 108), c.V0);
                }
                c.A1 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Mfhi(5, c.A1, c.HI);
                }
                uint __psx_sra_b_2 = c.A1;
                c.A0 = unchecked((uint)((int)c.A1 >> 4));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 5, 4, c.A0, __psx_sra_b_2);
                }
                uint __psx_subu_d_2 = c.A0, __psx_subu_b_2 = c.V1;
                c.A0 = __psx_subu_d_2 - __psx_subu_b_2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sub(4, 4, 3, c.A0, __psx_subu_d_2, __psx_subu_b_2);
                }
                uint __psx_addu_d_1 = c.V0, __psx_addu_a_1 = c.A0;
                c.V0 = __psx_addu_d_1 + __psx_addu_a_1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 4, c.V0, __psx_addu_d_1, __psx_addu_a_1);
                }
            }
            mem.WriteU16(unchecked(c.S0 + 108), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.S0 + 108), c.V0);
            }
            c.V1 = (uint)(short)mem.ReadU16(unchecked(c.S0 + 108));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, unchecked(c.S0 + 108), c.V1);
            }
            c.V0 = 15U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(unchecked(c.S0 + 110), unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.S0 + 110), c.V0);
            }
            c.V0 = 240U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            uint __psx_subu_d_3 = c.V0, __psx_subu_b_3 = c.V1;
            c.V0 = __psx_subu_d_3 - __psx_subu_b_3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 3, c.V0, __psx_subu_d_3, __psx_subu_b_3);
            }
            uint __psx_srl_b_1 = c.V0;
            c.V1 = c.V0 >> 31;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Srl(3, 2, 31, c.V1, __psx_srl_b_1);
            }
            uint __psx_addu_d_2 = c.V0, __psx_addu_a_2 = c.V1;
            c.V0 = __psx_addu_d_2 + __psx_addu_a_2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __psx_addu_d_2, __psx_addu_a_2);
            }
            c.V1 = mem.ReadU16(unchecked(c.S0 + 126));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, unchecked(c.S0 + 126), c.V1);
            }
            uint __psx_sra_b_3 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 1, c.V0, __psx_sra_b_3);
            }
            uint __psx_addu_d_3 = c.V1, __psx_addu_a_3 = c.V0;
            c.V1 = __psx_addu_d_3 + __psx_addu_a_3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, __psx_addu_d_3, __psx_addu_a_3);
            }
            mem.WriteU16(unchecked(c.S0 + 104), unchecked((ushort)c.V1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, unchecked(c.S0 + 104), c.V1);
            }
        }
        c.RA = mem.ReadU32(unchecked(c.SP + 20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, unchecked(c.SP + 20), c.RA);
        }
        c.S0 = mem.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
        }
        uint __sw_oldsp93 = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, __sw_oldsp93);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(94)]
    public static void __12tDialogYesNo(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __slot = __HookSlots[94];
        if (__slot != null)
        {
            __slot(c, m);
            return;
        }
        __12tDialogYesNo_Orig(c, m);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void __12tDialogYesNo_Orig(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        uint __sw_oldsp = c.SP;
        c.SP = unchecked(c.SP - 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -24, c.SP, __sw_oldsp);
        }
        mem.WriteU32(unchecked(c.SP + 16), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
        }
        mem.WriteU32(unchecked(c.SP + 20), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, unchecked(c.SP + 20), c.RA);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, c.S0);
        }
        c.RA = 2147589088U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        __7tScreen(c, m);
        c.V0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(2, 16, c.V0);
        }
        c.V1 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint __psx_addiu_d_1 = c.V1, __psx_addiu_a_1 = c.V1;
        c.V1 = __psx_addiu_a_1 + 1448u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)1448), c.V1, __psx_addiu_d_1);
        }
        mem.WriteU32(unchecked(c.V0 + 96), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, unchecked(c.V0 + 96), c.V1);
        }
        c.V1 = 288U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU16(unchecked(c.V0 + 128), unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, unchecked(c.V0 + 128), c.V1);
        }
        c.V1 = 4294967295U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU16(unchecked(c.V0 + 100), unchecked((ushort)c.V1));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, unchecked(c.V0 + 100), c.V1);
        }
        c.V1 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint __psx_addiu_d_18 = c.V1, __psx_addiu_a_18 = c.V1;
        c.V1 = __psx_addiu_a_18 + 1256u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)1256), c.V1, __psx_addiu_d_18);
        }
        mem.WriteU32(unchecked(c.V0 + 96), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, unchecked(c.V0 + 96), c.V1);
        }
        c.V1 = 128U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(3, c.V1);
        }
        mem.WriteU32(unchecked(c.V0 + 140), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, unchecked(c.V0 + 140), c.V1);
        }
        c.V1 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint __psx_addiu_d_23 = c.V1, __psx_addiu_a_23 = c.V1;
        c.V1 = __psx_addiu_a_23 + 968u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)968), c.V1, __psx_addiu_d_23);
        }
        mem.WriteU32(unchecked(c.V0 + 96), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, unchecked(c.V0 + 96), c.V1);
        }
        c.V1 = 2147549184U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint __psx_addiu_d_28 = c.V1, __psx_addiu_a_28 = c.V1;
        c.V1 = __psx_addiu_a_28 + 872u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(3, 3, unchecked((short)872), c.V1, __psx_addiu_d_28);
        }
        mem.WriteU32(unchecked(c.V0 + 112), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 112), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 110), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 110), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 130), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 130), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 126), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 126), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 124), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 124), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 108), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 108), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 106), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 106), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 104), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 104), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 102), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 102), 0U);
        }
        mem.WriteU16(unchecked(c.V0 + 136), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 136), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 120), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 120), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 148), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 148), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 132), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 132), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 120), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 120), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 120), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 120), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 156), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 156), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 96), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, unchecked(c.V0 + 96), c.V1);
        }
        mem.WriteU16(unchecked(c.V0 + 138), unchecked((ushort)0));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, unchecked(c.V0 + 138), 0U);
        }
        mem.WriteU32(unchecked(c.V0 + 152), 0U);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, unchecked(c.V0 + 152), 0U);
        }
        c.RA = mem.ReadU32(unchecked(c.SP + 20));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, unchecked(c.SP + 20), c.RA);
        }
        c.S0 = mem.ReadU32(unchecked(c.SP + 16));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
        }
        uint __sw_oldsp93 = c.SP;
        c.SP = unchecked(c.SP + 24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 24, c.SP, __sw_oldsp93);
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(95)]
    public static void Draw__12tDialogYesNo(CpuContext c, IMemory m)
    {
        Action<CpuContext, IMemory> __slot = __HookSlots[95];
        if (__slot != null)
        {
            __slot(c, m);
            return;
        }
        Draw__12tDialogYesNo_Orig(c, m);
    }
}
