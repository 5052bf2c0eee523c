/*
 * Respawns the traffic car whose pointer arrives in A0. It multiplies the word at base-7212 by the
 * word at base-7204 and stores results back to memory. From the product it picks a value of 0 to
 * 2. If a flag in the car is set, it passes that value to a traffic colour change. It then calls
 * lane slack, speed factor, slice and direction, lateral position, speeds and placement routines,
 * in that order, always on the same car. Each public entry point first gives a registered hook the
 * chance to replace its body.
 */
#pragma warning disable CS0219

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    
    public static partial class nfs4_nfs4
    {
        /* Symbol: AILife_ReencarnateTraffic__FP8Car_tObj
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(238)]
        public static void AILife_ReencarnateTraffic__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Hook slot 238 is checked first. A registered delegate runs instead of the body and
            // the wrapper does not call _Orig, so a hook that wants the default behaviour must
            // call it itself.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookFunc = __HookSlots[238];
            if (hookFunc != null) {
                hookFunc(c, m);
                return;
            }
            AILife_ReencarnateTraffic__FP8Car_tObj_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_ReencarnateTraffic__FP8Car_tObj_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory memory = (PSMemory)m;
            
            // V0 and V1 are loaded with the base 2148794368, so the loads can use negative
            // offsets. The word at base-7212 is the multiplicand and the word at base-7204 is the
            // multiplier.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(2, (c.V0));}
            c.V0 = memory.ReadU32(c.V0 - 7212);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, (c.V0 - 7212), (c.V0));}
            c.V1 = 2148794368;
            if (Pgxp.CpuTracking){PgxpCpu.Lui(3, (c.V1));}
            c.V1 = memory.ReadU32(((c.V1 - 7204)));
            if (Pgxp.CpuTracking){PgxpCpu.Lw(3, ((c.V1 - 7204)), (c.V1));}
            var uTemp1 = c.V0;
            var uTemp2 = c.V1;
            // Both words are read as signed 32-bit ints and multiplied into 64 bits, then split
            // into LO and HI. LO is read only after the prologue, which never touches LO or HI.
            long u64Temp = (long)((int)uTemp1) * (long)((int)uTemp2);
            c.LO = (uint)u64Temp;
            c.HI = (uint)(u64Temp >> 32);
            if (Pgxp.CpuTracking){PgxpCpu.Mult(2, 3, c.HI, c.LO, uTemp1, uTemp2, true);}
            var temp_sp = c.SP;
            // A 24-byte frame keeps S0 at SP+16 and RA at SP+20. S0 then takes the car pointer
            // from A0 so it survives the calls below.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(-24), c.SP, temp_sp);}
            memory.WriteU32((c.SP + 16), (c.S0));
            if (Pgxp.CpuTracking){PgxpCpu.Sw(16, (c.SP + 16), c.S0);}
            c.S0 = (c.A0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(16, 4, c.S0);}
            memory.WriteU32((c.SP + 20), (c.RA));
            if (Pgxp.CpuTracking){PgxpCpu.Sw(31, (c.SP + 20), c.RA);}
            // The full low 32 bits of the product go to base-7208. Only its low 16 bits replace
            // the word at base-7212, so the next run multiplies that 16-bit value by the unchanged
            // word at base-7204.
            c.V0 = c.LO;
            if (Pgxp.CpuTracking){PgxpCpu.Mflo(2, c.V0, c.LO);}
            var temp_v0_2 = c.V0;
            c.V1 = c.V0 & 65535u;
            if (Pgxp.CpuTracking){PgxpCpu.Andi(3, 2, (ushort)(65535), c.V1, temp_v0_2);}
            c.At = 2148794368;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(1, (c.At));}
            memory.WriteU32((c.At - 7208), (c.V0));
            if (Pgxp.CpuTracking){PgxpCpu.Sw(2, (c.At - 7208), c.V0);}
            var temp_v0_3 = c.V0;
            // Bits 8 to 23 of the product are kept and tripled by shift-and-add. The result is
            // then shifted right 16 in the branch, which always gives 0, 1 or 2. For example,
            // 0x6000 triples to 73728, and 73728>>16 is 1; 0xC000 gives 147456>>16, which is 2.
            c.V0 = c.V0>>8;
            if (Pgxp.CpuTracking){PgxpCpu.Srl(2, 2, 8, c.V0, temp_v0_3);}
            var temp_v0_4 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, temp_v0_4);}
            c.At = 2148794368;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(1, (c.At));}
            memory.WriteU32((c.At - 7212), (c.V1));
            if (Pgxp.CpuTracking){PgxpCpu.Sw(3, (c.At - 7212), c.V1);}
            var temp_v0_5 = c.V0;
            c.V1 = c.V0<<1;
            if (Pgxp.CpuTracking){PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_5);}
            var temp_v1_2 = c.V1;
            var temp_v0_6 = c.V0;
            c.V1 = temp_v1_2 + temp_v0_6;
            if (Pgxp.CpuTracking){PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_2, temp_v0_6);}
            // The bit with value 16 in the word at car+608 decides whether
            // R3DCar_ChangeTrafficColor is called with the 0 to 2 value in A1.
            c.V0 = memory.ReadU32((c.S0 + 608));
            if (Pgxp.CpuTracking){PgxpCpu.Lw(2, (c.S0 + 608), c.V0);}
            var temp_v0_7 = c.V0;
            c.V0 = c.V0 & 16u;
            if (Pgxp.CpuTracking){PgxpCpu.Andi(2, 2, (ushort)(16), c.V0, temp_v0_7);}
            if (c.V0 == (ulong)0)
            {
                var temp_v1_3 = c.V1;
                c.A1 = c.V1>>16;
                if (Pgxp.CpuTracking){PgxpCpu.Srl(5, 3, 16, c.A1, temp_v1_3);}
            } else {
                var temp_v1_4 = c.V1;
                c.A1 = c.V1>>16;
                if (Pgxp.CpuTracking){PgxpCpu.Srl(5, 3, 16, c.A1, temp_v1_4);}
                // RA is set to a fixed address before each direct call, so callee code that saves
                // or reads RA gets a return address even though control returns through the C#
                // call.
                c.RA = (2147911504);
                if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
                R3DCar_ChangeTrafficColor__FP8Car_tObji(c, m);
            }
            // A0 is reloaded from S0 before every following call because a callee may change A0.
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            c.RA = (2147911512);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AI_ChooseNewLaneSlack__FP8Car_tObj(c, m);
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            c.RA = (2147911520);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AISpeeds_SetTrafficSpeedRandomFactor__FP8Car_tObj(c, m);
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            c.RA = (2147911528);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AILife_RCPickSliceAndDirection__FP8Car_tObj(c, m);
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            c.RA = (2147911536);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AILife_RCPickDesiredLatPosition__FP8Car_tObj(c, m);
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            c.RA = (2147911544);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AILife_RCSetSpeeds__FP8Car_tObj(c, m);
            c.A0 = (c.S0);
            if (Pgxp.CpuTracking){PgxpCpu.Move(4, 16, c.A0);}
            // The placement call gets 0 as its second argument in A1.
            c.A1 = 0;
            if (Pgxp.CpuTracking){PgxpCpu.Move(5, 0, c.A1);}
            c.RA = (2147911556);
            if (Pgxp.CpuTracking){PgxpCpu.Const(31, c.RA);}
            AILife_PlaceCarAtLocation__FP8Car_tObji(c, m);
            // The epilogue restores RA and S0 from the frame and pops 24 bytes, leaving SP as it
            // was on entry.
            c.RA = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(31, (c.SP + 20), c.RA);}
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking){PgxpCpu.Lw(16, (c.SP + 16), c.S0);}
            var temp_sp_2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking){PgxpCpu.Addi(29, 29, (short)(24), c.SP, temp_sp_2);}
            return;
        }
        /* Symbol: AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef
         */
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(239)]
        public static void AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 239 guards the by-position variant in the same way: a registered hook runs
            // instead of its _Orig body.
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hookFunc = __HookSlots[239];
            if (hookFunc != null) {
                hookFunc(c, m);
                return;
            }
            AILife_ReencarnateTrafficByPosition__FP8Car_tObjiiP8coorddefP10matrixtdef_Orig(c, m);
        }
    }
}
