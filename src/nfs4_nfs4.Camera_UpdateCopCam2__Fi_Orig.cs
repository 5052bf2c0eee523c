/*
 * Fills three words of one 272-byte record, chosen by the index in A0 from a table at a fixed
 * guest address, using the two objects whose pointers the record holds at offsets 4 and 0. The
 * first method takes the per-axis difference of those objects' words at offsets 160, 164 and 168,
 * quarters each difference and builds that vector in its own stack frame. It passes the vector's
 * address to Math_NormalizeVector__FP8coorddef, then writes record offsets 8, 12 and 16 from the
 * first object's words and the vector read back from the stack. Registers in CpuContext and guest
 * memory carry all state, following MIPS calling conventions, and a second method dispatches hook
 * slot 652 for another routine.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateCopCam2__Fi_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Reserves a 40-byte frame: offsets 16 to 24 hold a three-word vector, and 32 and 36
            // keep the caller's S0 and RA until the epilogue.
            uint temp = c.SP; c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)-40, c.SP, temp);}
            // V1 becomes 0x80110570, the base of the record table.
            c.V1 = 2148597760u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(3, c.V1);}
            uint temp2 = c.V1; c.V1 = c.V1 + (uint)(short)1392; if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, (short)1392, c.V1, temp2);}
            // Multiplies the index by 272 as ((A0 << 4) + A0) << 4; for A0 = 2 that is 34 << 4 =
            // 544 bytes.
            uint temp3 = c.A0; c.V0 = c.A0 << 4; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 4, 4, c.V0, temp3);}
            uint temp4 = c.V0; uint temp5 = c.A0; c.V0 = temp4 + temp5; if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 4, c.V0, temp4, temp5);}
            uint temp6 = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 4, c.V0, temp6);}
            mem.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 32, c.S0);}
            // S0 keeps the record address across the call below, which is why its old value was
            // stored first.
            uint temp7 = c.V0; uint temp8 = c.V1; c.S0 = temp7 + temp8; if (Pgxp.CpuTracking) {PgxpCpu.Add(16, 2, 3, c.S0, temp7, temp8);}
            mem.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 36, c.RA);}
            // Loads the two object pointers held at record offsets 4 and 0 and subtracts their
            // words at offset 160.
            c.V0 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 4, c.V0);}
            c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0, c.V1);}
            c.A0 = mem.ReadU32(c.V0 + 160); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 160, c.A0);}
            c.V0 = mem.ReadU32(c.V1 + 160); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1 + 160, c.V0);}
            uint temp9 = c.A0; uint temp10 = c.V0; c.V0 = temp9 - temp10; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 2, c.V0, temp9, temp10);}
            uint temp11;
            // Adding 3 before the arithmetic shift makes negative values round toward zero like a
            // signed divide by 4: -5 becomes -2, then -1, where -5 >> 2 alone would give -2.
            if ((int)c.V0 < 0) { temp11 = c.V0; c.V0 = c.V0 + (uint)(short)3; if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)3, c.V0, temp11);} }
            uint temp12 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 2, c.V0, temp12);}
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 16, c.V0);}
            // Same step for the words at offset 164, stored at SP + 20.
            c.V0 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 4, c.V0);}
            c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0, c.V1);}
            c.A0 = mem.ReadU32(c.V0 + 164); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 164, c.A0);}
            c.V0 = mem.ReadU32(c.V1 + 164); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1 + 164, c.V0);}
            uint temp13 = c.A0; uint temp14 = c.V0; c.V0 = temp13 - temp14; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 2, c.V0, temp13, temp14);}
            uint temp15;
            if ((int)c.V0 < 0) { temp15 = c.V0; c.V0 = c.V0 + (uint)(short)3; if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)3, c.V0, temp15);} }
            uint temp16 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 2, c.V0, temp16);}
            mem.WriteU32(c.SP + 20, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 20, c.V0);}
            // Same step for offset 168; the result reaches SP + 24 just after A0 is set.
            c.V0 = mem.ReadU32(c.S0 + 4); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0 + 4, c.V0);}
            c.V1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.S0, c.V1);}
            c.A0 = mem.ReadU32(c.V0 + 168); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.V0 + 168, c.A0);}
            c.V0 = mem.ReadU32(c.V1 + 168); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V1 + 168, c.V0);}
            uint temp17 = c.A0; uint temp18 = c.V0; c.V0 = temp17 - temp18; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 4, 2, c.V0, temp17, temp18);}
            uint temp19;
            if ((int)c.V0 < 0) { temp19 = c.V0; c.V0 = c.V0 + (uint)(short)3; if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, (short)3, c.V0, temp19);} }
            uint temp20 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) {PgxpCpu.Sra(2, 2, 2, c.V0, temp20);}
            // A0 carries the address of the stack vector as the only argument.
            uint temp21 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, (short)16, c.A0, temp21);}
            mem.WriteU32(c.SP + 24, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 24, c.V0);}
            // RA is set to the guest return address a call instruction would leave, since the
            // callee runs directly as a C# method.
            c.RA = 2148023420u; if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            Math_NormalizeVector__FP8coorddef(c, m);
            // A1 = 0x10000 | 13107 = 78643, an offset added to one coordinate below.
            c.A1 = 65536u; if (Pgxp.CpuTracking) {PgxpCpu.Lui(5, c.A1);}
            uint temp22 = c.A1; c.A1 = c.A1 | (uint)(ushort)13107u; if (Pgxp.CpuTracking) {PgxpCpu.Ori(5, 5, (ushort)13107, c.A1, temp22);}
            // After the call the vector is re-read from the stack, so whatever the callee left
            // there is used.
            c.V1 = mem.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.SP + 16, c.V1);}
            c.V0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.S0, c.V0);}
            c.A0 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S0, c.A0);}
            c.V0 = mem.ReadU32(c.V0 + 160); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.V0 + 160, c.V0);}
            // Offset 8 gets the first object's word at 160 minus twice vector component 0; for
            // 1000 and 30 that is 1000 - 60 = 940.
            uint temp23 = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) {PgxpCpu.Sll(3, 3, 1, c.V1, temp23);}
            uint temp24 = c.V0; uint temp25 = c.V1; c.V0 = temp24 - temp25; if (Pgxp.CpuTracking) {PgxpCpu.Sub(2, 2, 3, c.V0, temp24, temp25);}
            mem.WriteU32(c.S0 + 8, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 8, c.V0);}
            // Offset 12 gets the first object's word at 164 plus 78643.
            c.V0 = mem.ReadU32(c.A0 + 164); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.A0 + 164, c.V0);}
            c.V1 = c.A0; if (Pgxp.CpuTracking) {PgxpCpu.Move(3, 4, c.V1);}
            uint temp26 = c.V0; uint temp27 = c.A1; c.V0 = temp26 + temp27; if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 5, c.V0, temp26, temp27);}
            mem.WriteU32(c.S0 + 12, c.V0); if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.S0 + 12, c.V0);}
            // Offset 16 gets the first object's word at 168 minus twice vector component 2.
            c.V0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, c.SP + 24, c.V0);}
            c.V1 = mem.ReadU32(c.V1 + 168); if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.V1 + 168, c.V1);}
            uint temp28 = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1, c.V0, temp28);}
            uint temp29 = c.V1; uint temp30 = c.V0; c.V1 = temp29 - temp30; if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 3, 2, c.V1, temp29, temp30);}
            mem.WriteU32(c.S0 + 16, c.V1); if (Pgxp.CpuTracking) {PgxpCpu.Sw(3, c.S0 + 16, c.V1);}
            // Restores RA and S0 and pops the 40-byte frame, undoing the prologue.
            c.RA = mem.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 36, c.RA);}
            c.S0 = mem.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 32, c.S0);}
            uint temp31 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, (short)40, c.SP, temp31);}
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(652)]
        public static void Camera_UpdateBTCopCam__Fi(CpuContext c, IMemory m) {
            // A hook registered in slot 652 replaces the routine: it runs and the method returns
            // without calling Camera_UpdateBTCopCam__Fi_Orig.
            Action<CpuContext, IMemory> __hook = nfs4_nfs4.__HookSlots[652];
            if (__hook != null) {__hook(c, m); return;}
            // With the slot empty, the unhooked routine runs.
            Camera_UpdateBTCopCam__Fi_Orig(c, m);
        }
    }
}
