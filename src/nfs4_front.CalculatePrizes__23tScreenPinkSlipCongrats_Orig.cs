/*
 * Runs the tScreenPinkSlipCongrats setup, prize calculation and cleanup, and the
 * tScreenTournamentTrophy input step and car hook, on an emulated register context and memory.
 * Arguments arrive in A0–A3, with the object pointer in A0. Initialize stores a 0 or 1 at
 * object+0x184, chosen from two bytes of a global block, and then hands off to the shared congrats
 * initializer. CalculatePrizes reads that value to pick a license table entry, fill fixed result
 * fields and compute the word at +0x174. Each shown hook wrapper runs the delegate in its
 * __HookSlots entry instead of the _Orig body when one is installed. Every _Orig body reserves a
 * stack frame, spills the registers it reuses and restores them before popping, and mirrors each
 * register change to PgxpCpu while tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // --- Functions per object ---
        // Object: tScreenPinkSlipCongrats
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculatePrizes__23tScreenPinkSlipCongrats_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint prev, lhs, rhs;
            uint sp = c.SP;
            // Reserves 0xF8 bytes. The five spilled registers sit at SP+0xE0 through SP+0xF0, and
            // the area from SP+0x10 upward is the buffer handed to the indirect call below.
            c.SP -= 0xF8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0xF8), c.SP, sp);
            b.WriteU32((c.SP + 0xEC), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0xEC, c.S3);
            // S3 keeps the object pointer for the whole body because A0 is reused for call
            // arguments. S2 holds -1 for the later comparison against the byte read back from the
            // buffer.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            b.WriteU32((c.SP + 0xE8), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0xE8, c.S2);
            c.S2 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            b.WriteU32((c.SP + 0xF0), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0xF0, c.RA);
            b.WriteU32((c.SP + 0xE4), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0xE4, c.S1);
            b.WriteU32((c.SP + 0xE0), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0xE0, c.S0);
            // The signed halfword at +0x184 is set to 0 or 1 by Initialize. It is read twice, once
            // into S1 and once into V0, and both copies are turned into 1 - value below.
            c.S1 = (uint)(short)b.ReadU16(c.S3 + 0x184);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S3 + 0x184, c.S1);
            // Fixed result fields are written here: 3 at +0x68, 2 at +0x6C, 0 at +0x7C and +0x64,
            // and -1 at +0x80.
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((c.S3 + 0x68), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x68, c.V0);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((c.S3 + 0x6C), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x6C, c.V0);
            c.V0 = (uint)(short)b.ReadU16(c.S3 + 0x184);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 0x184, c.V0);
            c.S0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            b.WriteU32((c.S3 + 0x7C), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 0x7C, 0u);
            b.WriteU32((c.S3 + 0x80), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 0x80, c.S2);
            b.WriteU32((c.S3 + 0x64), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3 + 0x64, 0u);
            // S1 = 1 - value is the argument to CarIO_CleanUpLicense, and +0x78 also receives 1 -
            // value. For value 1 both are 0; for value 0 both are 1.
            lhs = c.S0;
            rhs = c.S1;
            c.S1 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 16, 17, c.S1, lhs, rhs);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            lhs = c.S0;
            rhs = c.V0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, lhs, rhs);
            b.WriteU32((c.S3 + 0x78), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x78, c.V0);
            c.RA = 0x800491B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.CarIO_CleanUpLicense__Fi(c, m);
            // Recovers the value itself as 1 - (1 - value) from S0 and S1 and scales it by 8. The
            // pointer passed in A0 is therefore 0x80115C3C for value 0 and 0x80115C44 for value 1.
            lhs = c.S0;
            rhs = c.S1;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 17, c.S0, lhs, rhs);
            prev = c.S0;
            c.S0 = c.S0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 3, c.S0, prev);
            c.A0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 + 0x5C3C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)0x5C3C, c.A0, prev);
            lhs = c.S0;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, lhs, rhs);
            // CarIO_CreateLicense receives that entry pointer, 0, and 1 - value in A0–A2.
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            c.RA = 0x800491D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.CarIO_CreateLicense__FPcii(c, m);
            // Indirect call through the table whose address is stored at +0x60. The signed
            // halfword at table+0x60 is added to the object pointer to form A0, and the word at
            // table+0x64 is the target address. A1 points at the stack buffer at SP+0x10.
            c.V0 = b.ReadU32((c.S3 + 0x60));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 0x60, c.V0);
            prev = c.SP;
            c.A1 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)0x10, c.A1, prev);
            c.A0 = (uint)(short)b.ReadU16(c.V0 + 0x60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x60, c.A0);
            c.V0 = b.ReadU32((c.V0 + 0x64));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 0x64, c.V0);
            lhs = c.S3;
            rhs = c.A0;
            c.A0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 19, 4, c.A0, lhs, rhs);
            c.RA = 0x800491EC;
            Dispatcher.Call(c, m, c.V0);
            // Reads a signed byte from the buffer, 0xC1 bytes past its start. A value of -1, equal
            // to S2, selects the first branch.
            c.V1 = (uint)(sbyte)b.ReadU8(c.SP + 0xD1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == c.S2)
            {
                // In this branch +0x174 depends only on the halfword at +0x184: value + 0x17,
                // giving 23 for value 0 and 24 for value 1.
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 0x184);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 0x184, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x17;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x17, c.V0, prev);
                b.WriteU32((c.S3 + 0x174), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 0x174, c.V0);
            }
            else
            {
                // Otherwise +0x174 = byte * 2 + value + 0x13. For example, a byte of 2 with value
                // 1 gives 4 + 1 + 19 = 24.
                prev = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                c.V0 = (uint)(short)b.ReadU16(c.S3 + 0x184);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 0x184, c.V0);
                prev = c.V0;
                c.V0 = c.V0 + 0x13;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)0x13, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                b.WriteU32((c.S3 + 0x174), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0x174, c.V1);
            }
            // Fixed fields follow: halfwords 0x116 and 0x4B go to +0x178 and +0x17A, then the
            // 32-bit patterns built in V1 and A0 go to +0x17C and +0x180.
            c.V1 = 0x40800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0xC0EC0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            prev = c.A0;
            c.A0 = c.A0 | 0xCCCD;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xCCCD, c.A0, prev);
            c.V0 = 0x116;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16((c.S3 + 0x178), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 0x178, c.V0);
            c.V0 = 0x4B;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16((c.S3 + 0x17A), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 0x17A, c.V0);
            b.WriteU32((c.S3 + 0x17C), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S3 + 0x17C, c.V1);
            b.WriteU32((c.S3 + 0x180), c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 0x180, c.A0);
            // Restores each register from the slot it was spilled to, then releases the frame, so
            // the caller gets back its S0–S3 and RA.
            c.RA = b.ReadU32((c.SP + 0xF0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0xF0, c.RA);
            c.S3 = b.ReadU32((c.SP + 0xEC));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0xEC, c.S3);
            c.S2 = b.ReadU32((c.SP + 0xE8));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0xE8, c.S2);
            c.S1 = b.ReadU32((c.SP + 0xE4));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0xE4, c.S1);
            c.S0 = b.ReadU32((c.SP + 0xE0));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0xE0, c.S0);
            prev = c.SP;
            c.SP += 0xF8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0xF8, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(796)]
        public static void Initialize__23tScreenPinkSlipCongrats(CpuContext c, IMemory m)
        {
            // A delegate installed in slot 796 replaces the whole body and returns at once. With
            // the slot null, Initialize__23tScreenPinkSlipCongrats_Orig runs with the same
            // context.
            var slot = __HookSlots[796];
            if (slot != null) { slot(c, m); return; }
            Initialize__23tScreenPinkSlipCongrats_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Initialize__23tScreenPinkSlipCongrats_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint prev, lhs, rhs;
            uint sp = c.SP;
            // Only RA is spilled, at SP+0x10, since the body makes one call. A0 keeps the object
            // pointer throughout and is passed on unchanged to the base initializer.
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp);
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = c.V1 + 0x58B8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x58B8, c.V1, prev);
            b.WriteU32((c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            // Stores -1 at +0x184 first; both branches below then replace it with 1 or 0.
            b.WriteU16((c.A0 + 0x184), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x184, c.V0);
            // Reads two unsigned bytes from the global block at 0x801158B8, at offsets 0x47 and
            // 0x48. The second is compared against half the first, rounded down, plus one.
            c.V0 = b.ReadU8((c.V1 + 0x47));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = b.ReadU8((c.V1 + 0x48));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            prev = c.V0;
            c.V0 = c.V0 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev);
            prev = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);
            lhs = c.V1;
            rhs = c.V0;
            // Both bytes are in 0–255, so the signed compare gives the same answer as an unsigned
            // one. The result is 1 exactly when byte48 is at most byte47 / 2 rounded down. For
            // example, byte47 = 5 gives a limit of 3, so byte48 = 2 stores 1 and byte48 = 3 stores
            // 0.
            c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, lhs, rhs);
            if (c.V1 != 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16((c.A0 + 0x184), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x184, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU16((c.A0 + 0x184), (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x184, 0u);
            }
            // The shared tScreenCongrats initializer runs only after +0x184 holds its final 0 or
            // 1.
            c.RA = 0x800492AC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Initialize__15tScreenCongrats(c, m);
            c.RA = b.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            prev = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(797)]
        public static void Cleanup__23tScreenPinkSlipCongrats(CpuContext c, IMemory m)
        {
            // Slot 797 works the same way: an installed delegate replaces the cleanup, otherwise
            // the _Orig body runs.
            var slot = __HookSlots[797];
            if (slot != null) { slot(c, m); return; }
            Cleanup__23tScreenPinkSlipCongrats_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cleanup__23tScreenPinkSlipCongrats_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint prev;
            uint sp = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp);
            b.WriteU32((c.SP + 0x10), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            b.WriteU32((c.SP + 0x14), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            // The object pointer is parked in S0 because CleanupSpinningCarsMenu__Fv takes no
            // argument and A0 is not relied on to survive it. It is copied back into A0 so
            // Cleanup__7tScreen receives the object.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.RA = 0x800492D0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CleanupSpinningCarsMenu__Fv(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800492D8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cleanup__7tScreen(c, m);
            c.RA = b.ReadU32((c.SP + 0x14));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = b.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            prev = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(798)]
        public static void ProcessInput__23tScreenTournamentTrophy7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
        {
            // Slot 798 lets a delegate take over this input step entirely; when the slot is null
            // the _Orig body runs.
            var slot = __HookSlots[798];
            if (slot != null) { slot(c, m); return; }
            ProcessInput__23tScreenTournamentTrophy7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__23tScreenTournamentTrophy7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint prev;
            uint sp = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, sp);
            b.WriteU32((c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            // Reads the word behind the pointer in A2, and only the value 2 leads to the checks
            // below.
            c.V1 = b.ReadU32((c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = b.ReadU32((c.A0 + 0x168));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x168, c.V0);
                // When the word at +0x168 is nonzero, nothing is written. When it is zero, both
                // the word at A2 and +0x16C become 1, so the base handler sees 1 instead of 2.
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    b.WriteU32((c.A2), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                    b.WriteU32((c.A0 + 0x16C), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x16C, c.V0);
                }
            }
            // The tScreenCongrats handler runs on every path with A0–A3 as received; at most the
            // word behind A2 has been rewritten.
            c.RA = 0x80049320;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ProcessInput__15tScreenCongrats7tPlayerR13tInputKeyTypeR12tMenuCommand(c, m);
            c.RA = b.ReadU32((c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
            prev = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x18, c.SP, prev);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(799)]
        public static void GetCar__23tScreenTournamentTrophyR8tCarInfo(CpuContext c, IMemory m)
        {
            // Slot 799 is checked the same way before falling back to
            // GetCar__23tScreenTournamentTrophyR8tCarInfo_Orig.
            var slot = __HookSlots[799];
            if (slot != null) { slot(c, m); return; }
            GetCar__23tScreenTournamentTrophyR8tCarInfo_Orig(c, m);
        }
    }
}
