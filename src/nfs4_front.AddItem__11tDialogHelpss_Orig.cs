/*
 * Adds an entry to a list of at most seven slots kept inside an object in emulated PlayStation
 * memory, and routes dimension calculation through a replaceable hook. AddItem works on CpuContext
 * registers and PSMemory the way MIPS code does. A0 holds the object pointer, A1 a value handed to
 * TextSys_Word__Fi, and A2 a 16-bit value. The signed halfword at object offset 204 counts the
 * filled slots. While that count is below 7, the call's result is stored in the word array at
 * offset 148, A2 is stored in the word array at offset 176, both at the count's index, and the
 * count is increased by one. CalculateDimensions runs the hook in slot 87 in place of its _Orig
 * body when one is set.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class nfs4_front
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItem__11tDialogHelpss_Orig(CpuContext c, IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            // The frame is 32 bytes: S0 is saved at SP+16, S1 at SP+20 and RA at SP+24, and all
            // three are restored from there before SP is raised again.
            uint pspAddr0 = c.SP;
            c.SP = c.SP - 32;
            // Each Pgxp line repeats the operation before it in the PGXP tracker, and only when
            // CpuTracking is on. It does not change the emulated result.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-32, c.SP, pspAddr0); }
            mem.WriteU32((uint)(c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0); }

            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0); }
            mem.WriteU32((uint)(c.SP + 24), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 24), c.RA); }
            mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 20), c.S1); }

            c.V0 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 204)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(c.S0 + 204), c.V0); }
            uint t0;
            t0 = c.V0;
            // The comparison is signed, so a negative count also passes. The list is full at 7
            // because offsets 148 and 176 are 28 bytes apart, which is room for seven 4-byte
            // entries in the first array.
            c.V0 = (uint)((int)c.V0 < 7 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)7, c.V0, t0); }
            // When the list is full the item is dropped without a signal. Only S1 is loaded before
            // the saved registers are restored.
            if (c.V0 == 0)
            {
                c.S1 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1); }
            }
            else
            {
                c.S1 = c.A2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 6, c.S1); }
                uint t1;
                t1 = c.A1;
                // Shifting left 16 and then arithmetic right 16 sign-extends the low half of A1,
                // so the callee receives a short. For example, 0x0001FFFF becomes -1.
                c.A0 = c.A1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 5, 16, c.A0, t1); }
                uint t2;
                t2 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 16, c.A0, t2); }
                // RA is given a fixed value before the call, the way a jal would set it, so the
                // callee sees a return address.
                c.RA = 2147585152;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                // The count is read again after the call because only S0 and S1 are kept across
                // it. For example, with a count of 3 the result goes to S0+148+12 = S0+160.
                c.V1 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 204)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(c.S0 + 204), c.V1); }
                uint t3;
                t3 = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t3); }
                uint t4;
                t4 = c.S0;
                uint t5;
                t5 = c.V1;
                c.V1 = t4 + t5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 3, c.V1, t4, t5); }
                mem.WriteU32((uint)(c.V1 + 148), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.V1 + 148), c.V0); }
                uint t6;
                t6 = c.S1;
                // A2, held in S1 through the call, is sign-extended to 16 bits the same way. With
                // a count of 3 it goes to S0+176+12 = S0+188.
                c.V0 = c.S1 << 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 16, c.V0, t6); }
                c.V1 = (uint)(short)(mem.ReadU16((uint)(c.S0 + 204)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (uint)(c.S0 + 204), c.V1); }
                uint t8;
                t8 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, t8); }
                uint t9;
                t9 = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, t9); }
                uint t10;
                t10 = c.S0;
                uint t11;
                t11 = c.V1;
                c.V1 = t10 + t11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 16, 3, c.V1, t10, t11); }
                mem.WriteU32((uint)(c.V1 + 176), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.V1 + 176), c.V0); }
                // An unsigned read is enough here because only the low 16 bits are written back. A
                // count of 3 becomes 4.
                c.V0 = mem.ReadU16((uint)(c.S0 + 204));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (uint)(c.S0 + 204), c.V0); }
                uint t13;
                t13 = c.V0;
                c.V0 = c.V0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, t13); }
                mem.WriteU16((uint)(c.S0 + 204), (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (uint)(c.S0 + 204), c.V0); }
            }
            c.RA = mem.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 24), c.RA); }
            c.S1 = mem.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 20), c.S1); }
            c.S0 = mem.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0); }
            uint pspAddr21 = c.SP;
            c.SP = c.SP + 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, pspAddr21); }
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(87)]
        public static void CalculateDimensions__11tDialogHelp(CpuContext c, IMemory m)
        {
            // A hook registered in slot 87 replaces the _Orig body completely. The method returns
            // right after the hook, so the two never both run.
            var hook = __HookSlots[87];
            if (hook != null) { hook.Invoke(c, m); return; }
            CalculateDimensions__11tDialogHelp_Orig(c, m);
        }
    }
}
