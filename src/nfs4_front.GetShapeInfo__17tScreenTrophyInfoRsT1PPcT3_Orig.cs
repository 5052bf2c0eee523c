/*
 * Works on the object passed in A0 and fills four caller-supplied output locations. It follows a
 * global object pointer and two tables to reach a signed byte, which becomes an index of 1 to 3,
 * or 0 when the byte is out of that range. The word that index picks from the table at 0x80052508
 * is stored into the object at +0x64. It then calls
 * GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci, which writes into a fixed
 * buffer at 0x8005251C. Finally it writes halfwords 11 and 32 and two addresses through the
 * pointer arguments. All saved registers and SP are restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_front {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetShapeInfo__17tScreenTrophyInfoRsT1PPcT3_Orig(CpuContext c, IMemory m) {
            // The cast assumes the memory passed in is always a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory memory = (PSMemory)m;
            uint temp_sp;
            uint temp_a0;
            uint temp_a2;
            uint temp_a3;
            uint temp_v1;
            uint t1;
            uint t2;

            // A 0x30-byte frame is reserved. SP+0x10 holds the fifth argument for the call, and
            // SP+0x18..0x28 hold S0-S3 and RA. When CPU tracking is on, each PgxpCpu call repeats
            // the operation by MIPS register number, for example 29 for SP.
            temp_sp = c.SP;
            c.SP = c.SP - 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-0x30)), c.SP, temp_sp); }
            // The incoming A0 object is kept in T0 so the +0x64 store can still reach it after A0
            // is reused as a call argument.
            c.T0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 4, c.T0); }
            // S1, S2 and S3 are callee-saved and take over A2, A3 and A1, so their caller values
            // must be stored before they are overwritten. They are read back from the same slots
            // at the end.
            memory.WriteU32(c.SP + 0X24, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0X24, c.S3); }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            memory.WriteU32(c.SP + 0X1C, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0X1C, c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
            c.V0 = unchecked((uint)(0x80050000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A0 becomes the object pointer held in the global word at 0x800524F0.
            c.A0 = memory.ReadU32(c.V0 + 0X24F0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 0X24F0, c.A0); }
            c.V1 = unchecked((uint)(0x80110000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            memory.WriteU32(c.SP + 0X28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0X28, c.RA); }
            memory.WriteU32(c.SP + 0X20, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0X20, c.S2); }
            memory.WriteU32(c.SP + 0X18, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0X18, c.S0); }
            // The word at object+0xD0 is doubled and added to the object address. The later byte
            // read at +0xD4 therefore reads element 0xD4 + 2*word. For example, a word of 3 reads
            // offset 0xDA.
            c.V0 = memory.ReadU32(c.A0 + 0XD0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 0XD0, c.V0); }
            // The byte at 0x801159DA is scaled by 12, via (v<<1)+v then <<2, to index 12-byte
            // records. For example, 3 gives 36.
            c.V1 = memory.ReadU8(c.V1 + 0X59DA);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, temp_v1); }
            temp_a0 = c.A0;
            temp_v1 = c.V0;
            c.A0 = temp_a0 + temp_v1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 2, c.A0, temp_a0, temp_v1); }
            c.V0 = unchecked((uint)(0x80110000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_a2 = c.V0;
            // A2 holds the block base 0x80115D90. It is reused as a base for the +0x1F0 read and
            // then passed as the call's first argument.
            c.A2 = c.V0 + 0X5D90;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 2, unchecked((short)(0x5D90)), c.A2, temp_a2); }
            temp_a3 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, temp_a3); }
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            // The table pointer at base+0x18 plus the 12*byte offset addresses one record, and
            // byte 2 of that record is read unsigned.
            c.A1 = memory.ReadU32(c.A2 + 0X18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.A2 + 0X18, c.A1); }
            t1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t1); }
            t1 = c.A1;
            t2 = c.V0;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, t1, t2); }
            c.V1 = memory.ReadU8(c.V0 + 0X2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = memory.ReadU8(c.A0 + 0XD4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            t1 = c.V1;
            t2 = c.V0;
            // The record byte and the object byte are added. Neither is masked, so the sum s can
            // exceed 255.
            c.V1 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t1, t2); }
            temp_v1 = c.V1;
            // The shift-and-add steps compute 84*s: 4s, then 5s, 20s, 21s and 84s. For example, s
            // = 2 gives 168, and adding 0x24 gives a byte offset of 204 from the table pointer.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, temp_v1); }
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            temp_v1 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, temp_v1); }
            temp_v1 = c.V0;
            c.V0 = c.V0 + 0X24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x24)), c.V0, temp_v1); }
            t1 = c.A1;
            t2 = c.V0;
            // A1 now addresses the chosen entry. It stays in A1 as the second argument to the
            // call.
            c.A1 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 5, 2, c.A1, t1, t2); }
            // This byte is sign-extended and used as an offset from 0x80115D90. A value of -1
            // therefore reads the byte at 0x80115D90 + 0x1EF.
            c.V0 = (uint)((sbyte)memory.ReadU8(c.A1));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 7, c.S2); }
            t1 = c.V0;
            t2 = c.A2;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, t1, t2); }
            c.V1 = (uint)((sbyte)memory.ReadU8(c.V0 + 0X1F0));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            t1 = c.V1;
            c.V0 = c.V1 - 0X1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)(0xFFFF)), c.V0, t1); }
            t2 = c.V0;
            // Subtracting 1 and comparing unsigned below 3 accepts only 1, 2 and 3. For 0 the
            // subtraction wraps to 0xFFFFFFFF, and any negative value also becomes a large
            // unsigned number, so both fail. For example, 4 gives 3, which is not below 3.
            c.V0 = (uint)((c.V0 < 0X3) ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)0x3), c.V0, t2); }
            // A0 ends as the checked byte when it lies in 1..3, otherwise as 0.
            if (c.V0 == 0) {
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            }
            else {
                c.A0 = 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 3, c.A0); }
            }
            c.V1 = unchecked((uint)(0x80050000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            t1 = c.V1;
            c.V1 = c.V1 + 0X2508;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(0x2508)), c.V1, t1); }
            t2 = c.A0;
            // Shifting left 16 and arithmetic right 14 sign-extends the low half of A0 and
            // multiplies it by 4. For example, 2 gives 8, so the next load reads the word at
            // 0x80052510.
            c.V0 = c.A0 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, t2); }
            t1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 14);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 14, c.V0, t1); }
            t1 = c.V0;
            t2 = c.V1;
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t1, t2); }
            c.S0 = unchecked((uint)(0x80050000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            t1 = c.S0;
            c.S0 = c.S0 + 0X251C;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(0x251C)), c.S0, t1); }
            c.A0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 6, c.A0); }
            c.A2 = 0X2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.V0 = memory.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // The buffer address 0x8005251C is kept in S0 as well as passed in A3, because it is
            // still needed after the call.
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
            // The selected table word goes into the saved object at +0x64 before the call.
            memory.WriteU32(c.T0 + 0X64, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0 + 0X64, c.V0); }
            c.V0 = unchecked((uint)(-0X1));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The fifth argument, -1, is passed in the caller-frame slot at SP+0x10, as the MIPS
            // calling convention requires for arguments beyond A0-A3.
            memory.WriteU32(c.SP + 0X10, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0X10, c.V0); }
            // RA is set to the return address the call would use, so the callee sees the same
            // value it would on the hardware.
            c.RA = unchecked((uint)(0x800414D4 & 0xFFFFFFFF));
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetTrophyName__18tTournamentManagerP12tTourneyInfo11tTrophySizePci(c, m);
            c.V0 = 0X20;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // After the call, the halfword 32 is written through the original third argument.
            memory.WriteU16(c.S1, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1, c.V0); }
            // SP+0x40 is the caller's SP+0x10, the stack-passed fifth argument of this routine.
            // The buffer address is stored through it.
            c.V0 = memory.ReadU32(c.SP + 0X40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 0X40, c.V0); }
            memory.WriteU32(c.V0, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.V0, c.S0); }
            c.V0 = unchecked((uint)(0x80010000 & 0xFFFF0000));
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            temp_a2 = c.V0;
            c.V0 = c.V0 + 0X1E34;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x1E34)), c.V0, temp_a2); }
            // The fixed address 0x80011E34 is written through the original fourth argument.
            memory.WriteU32(c.S2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2, c.V0); }
            c.V0 = 0XB;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The halfword 11 is written through the original second argument.
            memory.WriteU16(c.S3, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3, c.V0); }
            // The registers are restored from the slots written at entry, and the 0x30 frame is
            // released so that SP matches the value on entry.
            c.RA = memory.ReadU32(c.SP + 0X28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0X28, c.RA); }
            c.S3 = memory.ReadU32(c.SP + 0X24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0X24, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 0X20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0X20, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 0X1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0X1C, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 0X18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0X18, c.S0); }
            temp_v1 = c.SP;
            c.SP = c.SP + 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0x30)), c.SP, temp_v1); }
            return;
        }
    }
}
