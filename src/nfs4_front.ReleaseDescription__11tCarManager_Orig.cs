/*
 * Emulates several car-manager routines written for a MIPS CPU, working on a CpuContext register
 * file and PSMemory. Arguments arrive in A0 and A1, results come back in V0, and routines that
 * call out build and tear down their own stack frame through SP. Three routines scan 32 four-byte
 * slots, starting at A0 plus a 16-bit index times 128, and count the slots whose signed byte at a
 * fixed offset is non-negative; the tournament variant also asks ValidCar about each such slot.
 * ReleaseDescription passes a record's second word to purgememadr when it is nonzero, then clears
 * the record. Each HookSlot entry point first checks __HookSlots for an installed handler and
 * otherwise runs its _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_nfs4;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Keeps the record pointer from A0 in callee-saved S0 across the call, and saves S0 and RA
        /// in a 24-byte frame because the call overwrites RA. The word at offset 4 goes to
        /// purgememadr only when it is nonzero. Both words are zeroed on either path, so a second
        /// call sees 0 and skips purgememadr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ReleaseDescription__11tCarManager_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp10 = c.SP;
            c.SP -= 24;
            // With CpuTracking on, each step is reported again to the tracker using MIPS register
            // numbers: 29 is SP, 16 is S0, 31 is RA and 4 is A0.
            if (CpuTracking) Addi(29, 29, -24, c.SP, sp10);
            mem.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (CpuTracking) Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (CpuTracking) Sw(31, c.SP + 20, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 4);
            if (CpuTracking) Lw(4, c.S0 + 4, c.A0);
            if (c.A0 != 0)
            {
                // RA is loaded with the link value a MIPS jal would leave before control passes to
                // purgememadr.
                c.RA = 2147578980;
                if (CpuTracking) Const(31, c.RA);
                purgememadr(c, m);
            }
            // S0, not A0, addresses the record here because A0 was overwritten by the loaded word.
            mem.WriteU32(c.S0 + 4, 0);
            if (CpuTracking) Sw(0, c.S0 + 4, 0);
            mem.WriteU32(c.S0, 0);
            if (CpuTracking) Sw(0, c.S0, 0);
            c.RA = mem.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            uint sp32 = c.SP;
            c.SP += 24;
            if (CpuTracking) Addi(29, 29, 24, c.SP, sp32);
        }

        /// <summary>
        /// If slot 55 holds a handler, it fully replaces the body and the _Orig routine does not
        /// run, so the handler must set V0 itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(55)]
        public static void func_8001747C(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> local = __HookSlots[55];
            if (local != null)
            {
                local(c, m);
                return;
            }
            func_8001747C_Orig(c, m);
        }

        /// <summary>
        /// Counts the non-negative bytes at offset 8 of 32 four-byte slots and returns the count,
        /// from 0 to 32, in V0. A2 holds the count and V1 the pass number. No frame is built
        /// because nothing is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001747C_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A2 = 0;
            if (CpuTracking) Move(6, 0, c.A2);
            c.V1 = 0;
            if (CpuTracking) Move(3, 0, c.V1);

            // sll $a1, $a1, 16
            uint sp10 = c.A1;
            // Shifting left 16 and then arithmetic right 9 sign-extends A1's low 16 bits and
            // multiplies them by 128. A1 = 2 gives 131072 and then 256; A1 = 0xFFFF gives -128.
            c.A1 <<= 16;
            if (CpuTracking) Sll(5, 5, 16, c.A1, sp10);

            // sra $a1, $a1, 9
            uint sp14 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 9);
            if (CpuTracking) Sra(5, 5, 9, c.A1, sp14);

            while (true)
            {
                Poll(c, m);
                uint sp18 = c.A0, sp20 = c.A1;
                c.V0 = sp18 + sp20;
                if (CpuTracking) Add(2, 4, 5, c.V0, sp18, sp20);
                // The byte is sign-extended, so raw values 128 to 255 test negative and are not
                // counted.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 8);
                if (CpuTracking) Invalidate(2);
                if (((int)c.V0) >= 0)
                {
                    uint sp1C = c.A2;
                    c.A2 += 1;
                    if (CpuTracking) Addi(6, 6, 1, c.A2, sp1C);
                }
                uint sp24 = c.V1;
                c.V1 += 1;
                if (CpuTracking) Addi(3, 3, 1, c.V1, sp24);
                uint sp28 = c.V1;
                // The exit test runs after V1 is incremented and before A1 advances, so exactly 32
                // slots are read, at offsets 0, 4, … 124 past A1's starting value.
                c.V0 = (uint)((((int)c.V1) < 32) ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 32, c.V0, sp28);
                if (c.V0 == 0) break;
                uint sp2C = c.A1;
                c.A1 += 4;
                if (CpuTracking) Addi(5, 5, 4, c.A1, sp2C);
            }
            uint sp30 = c.A1;
            // This final step leaves A1 128 past its start; V0 does not depend on it.
            c.A1 += 4;
            if (CpuTracking) Addi(5, 5, 4, c.A1, sp30);
            uint sp34 = c.A2;
            // Shifting left 16 and then arithmetic right 16 returns the count as a signed 16-bit
            // value; a count of at most 32 is unchanged.
            c.V0 = c.A2 << 16;
            if (CpuTracking) Sll(2, 6, 16, c.V0, sp34);
            uint sp38 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 16);
            if (CpuTracking) Sra(2, 2, 16, c.V0, sp38);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(56)]
        public static void GetNumTourneyCars__11tCarManagers(CpuContext c, IMemory m)
        {
            // When slot 56 holds a handler, it runs in place of the _Orig body and the wrapper
            // returns at once.
            Action<CpuContext, IMemory> local = __HookSlots[56];
            if (local != null)
            {
                local(c, m);
                return;
            }
            GetNumTourneyCars__11tCarManagers_Orig(c, m);
        }

        /// <summary>
        /// Walks the same slots as func_8001747C and calls ValidCar__18tTournamentManagerR8tCarInfo
        /// for each slot whose byte at +8 is non-negative. V0 returns how many of those calls gave
        /// a nonzero result. S3 holds the base, S0 the running offset, S1 the pass count and S2 the
        /// result. These are callee-saved registers, stored in the 248-byte frame because the loop
        /// calls out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetNumTourneyCars__11tCarManagers_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            uint sp10 = c.SP;
            c.SP -= 248;
            if (CpuTracking) Addi(29, 29, -248, c.SP, sp10);
            mem.WriteU32(c.SP + 236, c.S3);
            if (CpuTracking) Sw(19, c.SP + 236, c.S3);
            c.S3 = c.A0;
            if (CpuTracking) Move(19, 4, c.S3);
            mem.WriteU32(c.SP + 232, c.S2);
            if (CpuTracking) Sw(18, c.SP + 232, c.S2);
            c.S2 = 0;
            if (CpuTracking) Move(18, 0, c.S2);
            mem.WriteU32(c.SP + 228, c.S1);
            if (CpuTracking) Sw(17, c.SP + 228, c.S1);
            c.S1 = 0;
            if (CpuTracking) Move(17, 0, c.S1);

            // sll $a1, $a1, 16
            uint sp24 = c.A1;
            c.A1 <<= 16;
            if (CpuTracking) Sll(5, 5, 16, c.A1, sp24);

            mem.WriteU32(c.SP + 224, c.S0);
            if (CpuTracking) Sw(16, c.SP + 224, c.S0);

            // sra $s0, $a1, 9
            uint sp98 = c.A1;
            c.S0 = (uint)(((int)c.A1) >> 9);
            if (CpuTracking) Sra(16, 5, 9, c.S0, sp98);

            mem.WriteU32(c.SP + 240, c.RA);
            if (CpuTracking) Sw(31, c.SP + 240, c.RA);

            while (true)
            {
                Poll(c, m);
                uint sp3C = c.S3, sp28 = c.S0;
                c.V1 = sp3C + sp28;
                if (CpuTracking) Add(3, 19, 16, c.V1, sp3C, sp28);
                // The same byte is read twice: signed into A1 for the branch and for
                // func_80016374, and unsigned into V0 for storing on the stack.
                c.A1 = (uint)(sbyte)mem.ReadU8(c.V1 + 8);
                if (CpuTracking) Invalidate(5);
                c.V0 = mem.ReadU8(c.V1 + 8);
                if (CpuTracking) Invalidate(2);
                if (((int)c.A1) < 0)
                {
                    // Both paths set A0 to the base; on the negative path it goes unused for the
                    // rest of the pass.
                    c.A0 = c.S3;
                    if (CpuTracking) Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3;
                    if (CpuTracking) Move(4, 19, c.A0);
                    // SP+16 starts the record later passed in A1. Its byte 0 takes the slot's byte
                    // at +8, and the slot's byte at +9 goes to SP+212 in the same frame.
                    mem.WriteU8(c.SP + 16, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.SP + 16, c.V0);
                    c.V0 = mem.ReadU8(c.V1 + 9);
                    if (CpuTracking) Invalidate(2);
                    mem.WriteU8(c.SP + 212, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.SP + 212, c.V0);
                    c.RA = 2147579152;
                    if (CpuTracking) Const(31, c.RA);
                    // Called with A0 = base and A1 = the signed slot byte. Its V0 is then used as
                    // an address, and the byte at offset 2 there becomes byte 2 of the record.
                    func_80016374(c, m);
                    // A0 is built from an upper half plus an offset into the fixed address handed
                    // to ValidCar, while A1 points at the stack record.
                    c.A0 = 2148597760;
                    if (CpuTracking) Lui(4, c.A0);
                    uint sp84 = c.A0;
                    c.A0 += 23952;
                    if (CpuTracking) Addi(4, 4, 23952, c.A0, sp84);
                    c.V0 = mem.ReadU8(c.V0 + 2);
                    if (CpuTracking) Invalidate(2);
                    uint sp90 = c.SP;
                    c.A1 = c.SP + 16;
                    if (CpuTracking) Addi(5, 29, 16, c.A1, sp90);
                    mem.WriteU8(c.SP + 18, (byte)c.V0);
                    if (CpuTracking) InvalidateMem(c.SP + 18, c.V0);
                    c.RA = 2147579176;
                    if (CpuTracking) Const(31, c.RA);
                    ValidCar__18tTournamentManagerR8tCarInfo(c, m);
                    // Only slots ValidCar accepts add to S2; slots with a negative byte skip both
                    // calls.
                    if (c.V0 != 0)
                    {
                        uint sp3A = c.S2;
                        c.S2 += 1;
                        if (CpuTracking) Addi(18, 18, 1, c.S2, sp3A);
                    }
                }
                uint sp44 = c.S1;
                c.S1 += 1;
                if (CpuTracking) Addi(17, 17, 1, c.S1, sp44);
                uint sp48 = c.S1;
                c.V0 = (uint)((((int)c.S1) < 32) ? 1 : 0);
                if (CpuTracking) Slti(2, 17, 32, c.V0, sp48);
                if (c.V0 == 0) break;
                uint sp4C = c.S0;
                c.S0 += 4;
                if (CpuTracking) Addi(16, 16, 4, c.S0, sp4C);
            }
            uint sp50 = c.S0;
            c.S0 += 4;
            if (CpuTracking) Addi(16, 16, 4, c.S0, sp50);
            uint sp54 = c.S2;
            // The left shift happens before the saved registers are reloaded and the right shift
            // after. V0 is not among the saved registers, so the split leaves the signed 16-bit
            // count intact.
            c.V0 = c.S2 << 16;
            if (CpuTracking) Sll(2, 18, 16, c.V0, sp54);
            c.RA = mem.ReadU32(c.SP + 240);
            if (CpuTracking) Lw(31, c.SP + 240, c.RA);
            c.S3 = mem.ReadU32(c.SP + 236);
            if (CpuTracking) Lw(19, c.SP + 236, c.S3);
            c.S2 = mem.ReadU32(c.SP + 232);
            if (CpuTracking) Lw(18, c.SP + 232, c.S2);
            c.S1 = mem.ReadU32(c.SP + 228);
            if (CpuTracking) Lw(17, c.SP + 228, c.S1);
            c.S0 = mem.ReadU32(c.SP + 224);
            if (CpuTracking) Lw(16, c.SP + 224, c.S0);
            uint sp64 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 16);
            if (CpuTracking) Sra(2, 2, 16, c.V0, sp64);
            uint sp74 = c.SP;
            c.SP += 248;
            if (CpuTracking) Addi(29, 29, 248, c.SP, sp74);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(57)]
        public static void func_80017568(CpuContext c, IMemory m)
        {
            // When slot 57 holds a handler, func_80017568_Orig is skipped entirely.
            Action<CpuContext, IMemory> local = __HookSlots[57];
            if (local != null)
            {
                local(c, m);
                return;
            }
            func_80017568_Orig(c, m);
        }

        /// <summary>
        /// Performs the same count as func_8001747C from the same index*128 start and 4-byte
        /// stride, but tests the byte at offset 264 instead of 8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017568_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.A2 = 0;
            if (CpuTracking) Move(6, 0, c.A2);
            c.V1 = 0;
            if (CpuTracking) Move(3, 0, c.V1);

            uint sp10 = c.A1;
            c.A1 <<= 16;
            if (CpuTracking) Sll(5, 5, 16, c.A1, sp10);
            uint sp14 = c.A1;
            c.A1 = (uint)(((int)c.A1) >> 9);
            if (CpuTracking) Sra(5, 5, 9, c.A1, sp14);

            while (true)
            {
                Poll(c, m);
                uint sp18 = c.A0, sp20 = c.A1;
                c.V0 = sp18 + sp20;
                if (CpuTracking) Add(2, 4, 5, c.V0, sp18, sp20);
                // Slot k reads A0 + index*128 + 4k + 264; for example, index 1 and k = 3 read A0 +
                // 404.
                c.V0 = (uint)(sbyte)mem.ReadU8(c.V0 + 264);
                if (CpuTracking) Invalidate(2);
                if (((int)c.V0) >= 0)
                {
                    uint sp1C = c.A2;
                    c.A2 += 1;
                    if (CpuTracking) Addi(6, 6, 1, c.A2, sp1C);
                }
                uint sp24 = c.V1;
                c.V1 += 1;
                if (CpuTracking) Addi(3, 3, 1, c.V1, sp24);
                uint sp28 = c.V1;
                c.V0 = (uint)((((int)c.V1) < 32) ? 1 : 0);
                if (CpuTracking) Slti(2, 3, 32, c.V0, sp28);
                if (c.V0 == 0) break;

                uint sp2C = c.A1;
                c.A1 += 4;
                if (CpuTracking) Addi(5, 5, 4, c.A1, sp2C);
            }

            uint sp30 = c.A1;
            c.A1 += 4;
            if (CpuTracking) Addi(5, 5, 4, c.A1, sp30);

            uint sp34 = c.A2;
            c.V0 = c.A2 << 16;
            if (CpuTracking) Sll(2, 6, 16, c.V0, sp34);
            uint sp38 = c.V0;
            c.V0 = (uint)(((int)c.V0) >> 16);
            if (CpuTracking) Sra(2, 2, 16, c.V0, sp38);
        }

        // GetClassList__11tCarManager13tCarClassTypesP10tCarModels
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(58)]
        public static void GetClassList__11tCarManager13tCarClassTypesP10tCarModels(CpuContext c, IMemory m)
        {
            // When slot 58 holds a handler, it replaces the _Orig body and the wrapper returns at
            // once.
            Action<CpuContext, IMemory> local = __HookSlots[58];
            if (local != null)
            {
                local(c, m);
                return;
            }
            GetClassList__11tCarManager13tCarClassTypesP10tCarModels_Orig(c, m);
        }
    }
}
