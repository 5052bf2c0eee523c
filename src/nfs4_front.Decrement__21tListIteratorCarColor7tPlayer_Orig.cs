using System.Runtime.CompilerServices;

using Recompiled;

using RecompOne.Runtime.Context;

using RecompOne.Runtime.Dispatch;

using RecompOne.Runtime.Memory;

using RecompOne.Runtime.Modding;

using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Decrement__21tListIteratorCarColor7tPlayer_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.A0 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            }
            
            c.A1 = mem.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(5);
            }
            
            c.V0 = mem.ReadU32(c.A0 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
            }
            
            c.V1 = mem.ReadU32(c.A0 + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 24u, c.V1);
            }
            
            {
                uint _pgxp_after = c.V0;
                c.V0 = _pgxp_after + c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 5, c.V0, _pgxp_after, c.A1);
                }
            }
            
            {
                uint _pgxp_before = c.A1;
                uint _pgxp_after = c.V1;
                long product = ((long)(int)_pgxp_before * (long)(int)_pgxp_after);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Mult(5, 3, c.HI, c.LO, _pgxp_before, _pgxp_after, true);
                }
                
                c.V1 = mem.ReadU8(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                
            }
            c.A1 = mem.ReadU32(c.A0 + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A0 + 28u, c.A1);
            }
            
            {
                uint _pgxp_before = c.V1;
                c.V0 = c.V1 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 1, c.V0, _pgxp_before);
                }
                
            }
            {
                uint _pgxp_after = c.V0;
                c.V0 = _pgxp_after + c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_after, c.V1);
                }
                
            }
            {
                uint _pgxp_before = c.V0;
                c.V1 = c.V0 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(3, 2, 4, c.V1, _pgxp_before);
                }
                
                uint _pgxp_after = c.V0;
                c.V0 = _pgxp_after + c.V1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_after, c.V1);
                }
                
            }
            c.V1 = mem.ReadU32(c.A1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1 + 4u, c.V1);
            }
            
            {
                uint _pgxp_before = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 2, 2, c.V0, _pgxp_before);
                }
                
                uint _pgxp_after = c.V1;
                c.A1 = _pgxp_after + c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(5, 3, 2, c.A1, _pgxp_after, c.V0);
                }
                
            }
            c.V0 = (uint)(sbyte)mem.ReadU8(c.A1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            
            c.V1 = mem.ReadU32(c.A0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A0 + 4u, c.V1);
            }
            
            c.A2 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(6, c.A2, c.LO);
            }
            
            {
                uint _pgxp_after = c.A2;
                uint _pgxp_before = c.V0;
                c.V0 = _pgxp_after + _pgxp_before;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 6, 2, c.V0, _pgxp_after, _pgxp_before);
                }
                
            }
            {
                uint _pgxp_before = c.V1;
                uint _pgxp_after = c.V0;
                c.A0 = _pgxp_before + _pgxp_after;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 3, 2, c.A0, _pgxp_before, _pgxp_after);
                }
                
            }
            c.V0 = mem.ReadU8(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            
            if (c.V0 != 0u)
            {
                uint _pgxp_before = c.V0;
                c.V0 = c.V0 - 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _pgxp_before);
                }
                
            }
            else
            {
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _pgxp_before);
                    }
                    
                }
                c.V0 = mem.ReadU8(c.A1 + 172u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                
                c.V1 = mem.ReadU8(c.A1 + 173u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = _pgxp_before + c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, _pgxp_before, c.V1);
                    }
                    
                }
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = c.V0 - 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _pgxp_before);
                    }
                    
                }
            }
            
            mem.WriteU8(c.A0, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0, c.V0);
            }
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(77)]
        public static void ShouldTimeOut__11tDialogBase(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[77];
            if (__hook != null) { __hook(c, m); return; }
            ShouldTimeOut__11tDialogBase_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShouldTimeOut__11tDialogBase_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A1 = mem.ReadU32(c.A0 + 120u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.A0 + 120u, c.A1);
            }
            
            if ((int)c.A1 > 0)
            {
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                
                c.V1 = mem.ReadU32(c.V0 - 4212u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.V0 - 4212u, c.V1);
                }
                
                c.A0 = mem.ReadU32(c.A0 + 116u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.A0 + 116u, c.A0);
                }
                
                {
                    uint _pgxp_before = c.V1;
                    uint _pgxp_after = c.A0;
                    c.V1 = _pgxp_before - _pgxp_after;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 4, c.V1, _pgxp_before, _pgxp_after);
                    }
                    
                }
                {
                    uint _pgxp_before = c.V1;
                    uint _pgxp_after = c.A1;
                    c.V1 = ((int)_pgxp_before < (int)_pgxp_after) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(3, 3, 5, c.V1, _pgxp_before, _pgxp_after);
                    }
                    
                }
                if (c.V1 == 0u)
                {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    
                    return;
                }
                else
                {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    
                }
            }
            else
            {
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                
            }
            
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(2, 0, c.V0);
            }
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(78)]
        public static void InitializeClass__11tDialogBase(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[78];
            if (__hook != null) { __hook(c, m); return; }
            InitializeClass__11tDialogBase_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeClass__11tDialogBase_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                uint _pgxp_before = c.SP;
                c.SP = c.SP - 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, _pgxp_before);
                }
                
            }
            mem.WriteU32(c.SP + 16u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            
            c.RA = 2147584080u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            
            HideAllDialogs__11tDialogBase(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            }
            
            {
                uint _pgxp_before = c.SP;
                c.SP = c.SP + 24u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, _pgxp_before);
                }
                
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(79)]
        public static void DrawAllDialogs__11tDialogBase(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[79];
            if (__hook != null) { __hook(c, m); return; }
            DrawAllDialogs__11tDialogBase_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawAllDialogs__11tDialogBase_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            
            c.V0 = mem.ReadU32(c.V1 + 12232u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 12232u, c.V0);
            }
            
            {
                uint _pgxp_before = c.SP;
                c.SP = c.SP - 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, _pgxp_before);
                }
                
            }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 0, c.S1);
            }
            
            mem.WriteU32(c.SP + 28u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            
            mem.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            
            if (c.V0 != 0u)
            {
                mem.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                }
                
                {
                    uint _pgxp_before = c.V1;
                    c.S2 = c.V1 + 12232u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(18, 3, (short)12232, c.S2, _pgxp_before);
                    }
                    
                }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    {
                        uint _pgxp_before = c.S1;
                        c.V0 = c.S1 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 17, 16, c.V0, _pgxp_before);
                        }
                        
                        uint _pgxp_after = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 2, 16, c.V1, _pgxp_after);
                        }
                        
                    }
                    {
                        uint _pgxp_before = c.V1;
                        c.V0 = ((int)_pgxp_before < 8) ? 1u : 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, (short)8, c.V0, _pgxp_before);
                        }
                        
                    }
                    if (c.V0 == 0u)
                    {
                        uint _pgxp_before = c.V1;
                        c.V0 = c.V1 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 2, c.V0, _pgxp_before);
                        }
                        
                        break;
                    }
                    {
                        uint _pgxp_before = c.V1;
                        c.V0 = c.V1 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 2, c.V0, _pgxp_before);
                        }
                        
                        uint _pgxp_after = c.V0;
                        c.S0 = _pgxp_after + c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(16, 2, 18, c.S0, _pgxp_after, c.S2);
                        }
                        
                    }
                    c.A0 = mem.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0, c.A0);
                    }
                    
                    c.RA = 2147584172u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    
                    ShouldTimeOut__11tDialogBase(c, m);
                    {
                        uint _pgxp_before = c.V0;
                        c.V0 = c.V0 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 16, c.V0, _pgxp_before);
                        }
                        
                    }
                    if (c.V0 != 0u)
                    {
                        c.A0 = mem.ReadU32(c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(4, c.S0, c.A0);
                        }
                        
                        c.RA = 2147584196u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        
                        Hide__11tDialogBase(c, m);
                        c.V0 = mem.ReadU32(c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0, c.V0);
                        }
                        
                        if (c.V0 == 0u) break;
                    }
                    c.V1 = mem.ReadU32(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0, c.V1);
                    }
                    
                    c.V0 = mem.ReadU32(c.V1 + 96u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1 + 96u, c.V0);
                    }
                    
                    c.A0 = (uint)(short)mem.ReadU16(c.V0 + 88u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(4, c.V0 + 88u, c.A0);
                    }
                    
                    c.V0 = mem.ReadU32(c.V0 + 92u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0 + 92u, c.V0);
                    }
                    
                    {
                        uint _pgxp_before = c.V1;
                        uint _pgxp_after = c.A0;
                        c.A0 = _pgxp_before + _pgxp_after;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(4, 3, 4, c.A0, _pgxp_before, _pgxp_after);
                        }
                        
                    }
                    c.RA = 2147584248u;
                    Dispatcher.Call(c, m, c.V0);
                    {
                        uint _pgxp_before = c.S1;
                        c.V1 = c.S1 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 17, (short)1, c.V1, _pgxp_before);
                        }
                        
                    }
                    {
                        uint _pgxp_before = c.V1;
                        c.V0 = c.V1 << 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 3, 16, c.V0, _pgxp_before);
                        }
                        
                    }
                    {
                        uint _pgxp_before = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 14);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(2, 2, 14, c.V0, _pgxp_before);
                        }
                        
                        uint _pgxp_after = c.V0;
                        uint _pgxp_after2 = c.S2;
                        c.V0 = _pgxp_after + _pgxp_after2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_after, _pgxp_after2);
                        }
                        
                    }
                    c.V0 = mem.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V0, c.V0);
                    }
                    
                    c.S1 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(17, 3, c.S1);
                    }
                    
                    if (c.V0 == 0u) break;
                }
            }
            else
            {
                mem.WriteU32(c.SP + 16u, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                }
                
            }
            
            c.RA = mem.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            }
            
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }
            
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }
            
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }
            
            {
                uint _pgxp_before = c.SP;
                c.SP = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(29, 29, (short)32, c.SP, _pgxp_before);
                }
                
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(80)]
        public static void HideAllDialogs__11tDialogBase(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[80];
            if (__hook != null) { __hook(c, m); return; }
            HideAllDialogs__11tDialogBase_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HideAllDialogs__11tDialogBase_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(3, 0, c.V1);
            }
            
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            
            {
                uint _pgxp_before = c.V0;
                c.A0 = c.V0 + 12232u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 2, (short)12232, c.A0, _pgxp_before);
                }
                
            }
            {
                uint _pgxp_before = c.V1;
                c.V0 = c.V1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 16, c.V0, _pgxp_before);
                }
                
            }
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 14);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 14, c.V0, _pgxp_before);
                    }
                    
                    uint _pgxp_after = c.V0;
                    uint _pgxp_after2 = c.A0;
                    c.V0 = _pgxp_after + _pgxp_after2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 4, c.V0, _pgxp_after, _pgxp_after2);
                    }
                    
                }
                mem.WriteU32(c.V0, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.V0, 0u);
                }
                
                {
                    uint _pgxp_before = c.V1;
                    c.V0 = c.V1 + 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 3, (short)1, c.V0, _pgxp_before);
                    }
                    
                    c.V1 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(3, 2, c.V1);
                    }
                    
                }
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = c.V0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 16, c.V0, _pgxp_before);
                    }
                    
                    uint _pgxp_after = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 16, c.V0, _pgxp_after);
                    }
                    
                }
                {
                    uint _pgxp_before = c.V0;
                    c.V0 = ((int)_pgxp_before < 8) ? 1u : 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, (short)8, c.V0, _pgxp_before);
                    }
                    
                }
                if (c.V0 == 0u) break;
                {
                    uint _pgxp_before = c.V1;
                    c.V0 = c.V1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 16, c.V0, _pgxp_before);
                    }
                    
                }
            }
            
            {
                uint _pgxp_before = c.V1;
                c.V0 = c.V1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 3, 16, c.V0, _pgxp_before);
                }
                
            }
        }
    }
}
