/*
 * Classifies a structure in emulated memory by a marker value and works out a header size from it,
 * using CpuContext registers and PSMemory the way the game's MIPS code does. typeofbigfile_Orig
 * reads through getm at the address in A0, first with A1 = 2 and then with A1 = 4, and returns 0,
 * 1 or 2 in V0. sizeofbigfileheader_Orig calls typeofbigfile on the same A0, then reads one more
 * field through getm at an offset chosen by that kind. The public entry points check a slot in
 * __HookSlots and run the installed delegate instead of the _Orig body when one is set. Each shown
 * body keeps S0, S1 and RA in a 32-byte stack frame and restores them before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns a kind code in V0: 1 when getm with A1 = 2 yields 49403, 2 when getm with A1 = 4
        /// yields 1112080384 | 18246, and 0 otherwise; A0 is the address handed to both getm calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void typeofbigfile_Orig(CpuContext c, IMemory m)
            {
                var mem = (PSMemory)m;
                uint tmp;

                // Opens a 32-byte frame; offsets 16, 20 and 24 hold S0, S1 and RA and are read
                // back from the same slots in the epilogue.
                tmp = c.SP;
                c.SP = c.SP - 32u;
                // Each Pgxp call mirrors the register or memory change just above it by MIPS
                // register number (29 is SP, 17 is S1, 16 is S0, 31 is RA), and only runs when
                // CpuTracking is on.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp);
                mem.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                // S1 keeps the caller's A0 because getm may change A0, and the second read needs
                // the same address again.
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                mem.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                mem.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                c.A1 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // RA gets a fixed return-address value before each call, so a callee that saves RA
                // stores what the game code would.
                c.RA = 2148428584u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                getm(c, m);
                // tmp is 0 here because the constant is built by OR with register 0.
                tmp = 0u;
                c.V1 = 49403u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, unchecked((ushort)(49403u)), c.V1, tmp);
                // Both branches reload A0 from S1; on a match S0 becomes 1 and the second read is
                // skipped, so a 2-byte match wins over a 4-byte one.
                if (c.V0 != c.V1)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                else
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.S0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    goto __L0;
                }
                c.A1 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148428612u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                getm(c, m);
                // The comparison value is built in two steps, the upper half first and then the
                // low 16 bits ORed in, and is compared as a whole 32-bit value.
                c.V1 = 1112080384u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                tmp = c.V1;
                c.V1 = c.V1 | 18246u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(18246u)), c.V1, tmp);
                // On a mismatch V0 takes S0, still 0, and jumps past __L0 to the epilogue; on a
                // match S0 becomes 2 and falls into __L0, which copies it to V0.
                if (c.V0 != c.V1)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    goto __L1;
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    c.S0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
                __L0:
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                __L1:
                c.RA = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
                c.S1 = mem.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
                tmp = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32u)), c.SP, tmp);
            }

        /// <summary>
        /// Runs the delegate in hook slot 1746 instead of the original body when one is installed;
        /// that delegate gets the same context and memory and must leave the result in V0 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(1746)]
            public static void sizeofbigfileheader(CpuContext c, IMemory m)
            {
                var __h = __HookSlots[1746];
                if (__h != null) { __h(c, m); return; }
                sizeofbigfileheader_Orig(c, m);
            }
        [MethodImpl(MethodImplOptions.NoInlining)]
            public static void sizeofbigfileheader_Orig(CpuContext c, IMemory m)
            {
                var mem = (PSMemory)m;
                uint tmp;

                tmp = c.SP;
                c.SP = c.SP - 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, tmp);
                mem.WriteU32(c.SP + 20u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                c.S1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
                mem.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                mem.WriteU32(c.SP + 24u, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 2148428684u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // A0 is still the caller's pointer here, so typeofbigfile inspects the same
                // address that S1 saved.
                typeofbigfile(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // V0 is loaded with 1 and then 2 as comparison constants, while the kind itself
                // stays in V1.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    goto __L0;
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                // Reached only when the kind is not 1; V0 takes S0 (0) on both paths, which is the
                // result returned through __L2 for any kind other than 1 or 2.
                if (c.V1 == c.V0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    goto __L3;
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    goto __L2;
                }
                __L0:
                    tmp = c.S1;
                    c.A0 = c.S1 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)(2u), c.A0, tmp);
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148428728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    getm(c, m);
                    // The 2-byte read result is increased by 4, and S0 carries it to __L1, where
                    // it becomes V0.
                    tmp = c.V0;
                    c.S0 = c.V0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(4u), c.S0, tmp);
                    goto __L1;
                __L3:
                    tmp = c.S1;
                    c.A0 = c.S1 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, (short)(12u), c.A0, tmp);
                    c.A1 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148428748u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    getm(c, m);
                    // For kind 2 the 4-byte read result is used unchanged as the size.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                __L1:
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                __L2:
                c.RA = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
                c.S1 = mem.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
                tmp = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32u)), c.SP, tmp);
            }

        /// <summary>
        /// Dispatches the same way as sizeofbigfileheader, but through hook slot 1747.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            [HookSlot(1747)]
            public static void locatebigentryz(CpuContext c, IMemory m)
            {
                var __h = __HookSlots[1747];
                if (__h != null) { __h(c, m); return; }
                locatebigentryz_Orig(c, m);
            }
    }
}
