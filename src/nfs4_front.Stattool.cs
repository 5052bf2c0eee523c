/*
 * Translated MIPS routines run against a shared CpuContext register file and PSMemory: arguments
 * arrive in A0–A2, results leave in V0, and every callee reads and writes the same registers and
 * stack. When Pgxp.CpuTracking is on, each register change is mirrored into PgxpCpu using its MIPS
 * register number (2=V0, 4=A0, 16=S0, 29=SP, 31=RA and so on). Methods with a HookSlot attribute
 * check __HookSlots and run an installed hook instead of their _Orig body. The lap-time routine
 * reserves a buffer, fills it through Stattool_GetRecords__FsP13tRecordBuffer, passes it to
 * func_800EB420 and purges it before returning one stack word.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes a 16-bit value in A0 and returns in V0 the word found 16 bytes into the 20-byte
        /// area that func_800EB420 is given at SP+16, so the result is read from SP+32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stattool_ReturnRecordLapTime__Fs_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            {
                // Opens a 48-byte frame; S0 is saved at SP+40 and RA at SP+44, and both are
                // restored in the same order before the frame is released.
                uint old = c.SP;
                c.SP = c.SP - 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -48, c.SP, old);
            }
            mem.WriteU32((uint)(c.SP + 40), c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, (uint)(c.SP + 40), c.S0);
            // S0 is callee-saved under the MIPS convention, so parking the argument here keeps it
            // intact across reservememadr.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            // The lui/addi pair builds reservememadr's first argument from a fixed base plus 9604;
            // 360 and 16 follow in A1 and A2.
            c.A0 = 2147549184;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            {
                uint old = c.A0;
                c.A0 = c.A0 + 9604;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 4, 9604, c.A0, old);
            }
            c.A1 = 360;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(5, c.A1);
            mem.WriteU32((uint)(c.SP + 44), c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, (uint)(c.SP + 44), c.RA);
            c.A2 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            // RA is loaded with the return address each call expects, so any callee that reads RA
            // sees the same value it would on the console.
            c.RA = 2147791712;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.reservememadr(c, m);
            {
                uint old = c.S0;
                // The shift left then arithmetic shift right keep only the low 16 bits as a signed
                // value: an argument of 0x0000FFFF becomes 0xFFFFFFFF, that is -1.
                c.S0 = c.S0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(16, 16, 16, c.S0, old);
            }
            {
                uint old = c.S0;
                c.A0 = unchecked((uint)((int)c.S0 >> 16));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(4, 16, 16, c.A0, old);
            }
            // The reserved buffer address from V0 goes into S0 so it survives the next two calls
            // and can be handed to purgememadr at the end.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 2, c.S0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2147791732;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            Stattool_GetRecords__FsP13tRecordBuffer(c, m);
            {
                uint old = c.SP;
                // A0 points at the local area SP+16, A1 at the buffer, and A2 carries 20 for
                // func_800EB420.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, 16, c.A0, old);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 20;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.RA = 2147791748;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800EB420(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147791756;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The buffer is purged before the result is loaded; the result comes from the stack
            // frame, not the buffer, so the order is safe.
            nfs4_nfs4.purgememadr(c, m);
            c.V0 = mem.ReadU32((uint)(c.SP + 32));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, (uint)(c.SP + 32), c.V0);
            c.RA = mem.ReadU32((uint)(c.SP + 44));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, (uint)(c.SP + 44), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 40));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, (uint)(c.SP + 40), c.S0);
            {
                uint old = c.SP;
                c.SP = c.SP + 48;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 48, c.SP, old);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 827: a non-null delegate replaces the routine entirely,
        /// otherwise the _Orig body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(827)]
        public static void Stattool_CheckForHumanCar__FP10Car_tStats(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[827];
            if (__slot != null)
                __slot(c, m);
            else
                Stattool_CheckForHumanCar__FP10Car_tStats_Orig(c, m);
        }

        /// <summary>
        /// Returns V0 = 1 if any of the first N 160-byte records starting at A0 has bit 0x4 set in
        /// its word at offset 108, else 0; N is the 16-bit signed sum of two halfwords in a fixed
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stattool_CheckForHumanCar__FP10Car_tStats_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A2 holds the result flag; it starts at 0 and is only ever set to 1.
            c.A2 = 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            {
                uint old = c.V0;
                c.V0 = c.V0 + 17572;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 17572, c.V0, old);
            }
            // The halfwords at +968 and +972 are added and then truncated to a signed 16-bit
            // count, so a sum of 0x10001 gives a count of 1.
            c.V1 = mem.ReadU16((uint)(c.V0 + 968));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, (uint)(c.V0 + 968), c.V1);
            c.V0 = mem.ReadU16((uint)(c.V0 + 972));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, (uint)(c.V0 + 972), c.V0);
            {
                uint a = c.V1;
                uint b = c.V0;
                c.V1 = unchecked(a + b);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 2, c.V1, a, b);
            }
            {
                uint old = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 16, c.V1, old);
            }
            {
                uint old = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 3, 16, c.V1, old);
            }
            // A count of zero or less skips the scan and returns 0.
            if ((int)c.V1 <= 0)
            {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 6, c.A1);
            }
            else
            {
                c.A1 = c.A2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 6, c.A1);
                // T0 holds the value 1 that the loop compares A2 against to stop at the first
                // match.
                c.T0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(8, c.T0);
                c.A3 = c.V1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(7, 3, c.A3);
                {
                    uint a = c.A1;
                    c.V0 = c.A1 << 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 5, 16, c.V0, a);
                }
                bool found = false;
                while (true)
                {
                    // Interrupts.Poll runs on every iteration so pending interrupts are serviced
                    // during the scan.
                    Interrupts.Poll(c, m);
                    {
                        uint old = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 16, c.V0, old);
                    }
                    {
                        uint a = c.V0;
                        // Index times 4, plus index, times 32 gives index times 160: index 2 lands
                        // at A0+320, and its flag word is read from A0+428.
                        c.V1 = a << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 2, c.V1, a);
                    }
                    {
                        uint a = c.V1;
                        uint b = c.V0;
                        c.V1 = unchecked(a + b);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 2, c.V1, a, b);
                    }
                    {
                        uint a = c.V1;
                        c.V1 = a << 5;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 5, c.V1, a);
                    }
                    {
                        uint a = c.V1;
                        uint b = c.A0;
                        c.V1 = unchecked(a + b);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(3, 3, 4, c.V1, a, b);
                    }
                    c.V0 = mem.ReadU32((uint)(c.V1 + 108));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, (uint)(c.V1 + 108), c.V0);
                    {
                        uint a = c.V0;
                        c.V0 = c.V0 & 4u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 2, 4, c.V0, a);
                    }
                    // Both branches advance the index into V0; only the branch with bit 0x4 set
                    // also sets the flag.
                    if (c.V0 == 0)
                    {
                        {
                            uint a = c.A1;
                            c.V0 = c.A1 + 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 5, 1, c.V0, a);
                        }
                    }
                    else
                    {
                        {
                            uint a = c.A1;
                            c.V0 = c.A1 + 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(2, 5, 1, c.V0, a);
                        }
                        c.A2 = 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(6, c.A2);
                    }
                    // Once the flag is 1 the loop ends right away, so later records are not
                    // examined.
                    if (c.A2 == c.T0)
                    {
                        c.A1 = c.V0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Move(5, 2, c.A1);
                        found = true;
                        break;
                    }
                    c.A1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 2, c.A1);
                    {
                        uint a = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 2, 16, c.V0, a);
                    }
                    {
                        uint old = c.V0;
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sra(2, 2, 16, c.V0, old);
                    }
                    {
                        uint a = c.V0;
                        uint b = c.A3;
                        // The incremented index is compared as a signed 16-bit value against the
                        // count: with a count of 3 the scan covers indices 0, 1 and 2.
                        c.V0 = (int)a < (int)b ? 1u : 0;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slt(2, 2, 7, c.V0, a, b);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    {
                        uint a = c.A1;
                        c.V0 = c.A1 << 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 5, 16, c.V0, a);
                    }
                }
                if (!found)
                {
                    uint a = c.A1;
                    c.V0 = c.A1 << 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(2, 5, 16, c.V0, a);
                }
            }
            // The flag moves into V0 as the return value on every path, including the early exit
            // for an empty count.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 6, c.V0);
        }

        /// <summary>
        /// Dispatches through hook slot 828, falling back to the _Orig body when no hook is
        /// installed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(828)]
        public static void Stattool_GetAINameFromPersonality__F14tPersonalities(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[828];
            if (__slot != null)
                __slot(c, m);
            else
                Stattool_GetAINameFromPersonality__F14tPersonalities_Orig(c, m);
        }

        /// <summary>
        /// Maps a personality index in A0 to an 8-byte entry address in V0, or to the result of
        /// TextSys_Word__Fi for indices out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stattool_GetAINameFromPersonality__F14tPersonalities_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                uint old = c.SP;
                c.SP = c.SP - 24;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, -24, c.SP, old);
            }
            {
                uint a = c.A0;
                // The comparison is unsigned, so negative indices such as 0xFFFFFFFF also fail the
                // 15 limit and take the fallback.
                c.V0 = (uint)(a < 15u ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sltiu(2, 4, 15, c.V0, a);
            }
            if (c.V0 == 0)
            {
                mem.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
                // Out-of-range indices ask TextSys_Word__Fi for word 751 and return whatever it
                // leaves in V0.
                c.A0 = 751;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(4, c.A0);
                c.RA = 2147791956;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
            }
            else
            {
                mem.WriteU32((uint)(c.SP + 16), c.RA);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(31, (uint)(c.SP + 16), c.RA);
                {
                    uint old = c.A0;
                    // Index times 8 is added to a fixed base plus 17452: index 3 gives
                    // base+17452+24.
                    c.V1 = c.A0 << 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 4, 3, c.V1, old);
                }
                c.V0 = 2148597760;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                {
                    uint old = c.V0;
                    c.V0 = c.V0 + 17452;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, 17452, c.V0, old);
                }
                {
                    uint a = c.V1;
                    uint b = c.V0;
                    c.V0 = unchecked(a + b);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Add(2, 3, 2, c.V0, a, b);
                }
            }
            // RA was stored at SP+16 on both branches, so this reload restores it whichever path
            // ran before the 24-byte frame is released.
            c.RA = mem.ReadU32((uint)(c.SP + 16));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, (uint)(c.SP + 16), c.RA);
            {
                uint old = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(29, 29, 24, c.SP, old);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 829, running Initialize__15tScreenUserName_Orig when the
        /// slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(829)]
        public static void Initialize__15tScreenUserName(CpuContext c, IMemory m)
        {
            var __slot = __HookSlots[829];
            if (__slot != null)
                __slot(c, m);
            else
                Initialize__15tScreenUserName_Orig(c, m);
        }
    }
}
