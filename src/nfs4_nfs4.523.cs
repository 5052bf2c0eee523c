/*
 * These methods carry out guest MIPS routines against a CpuContext and PS memory, copying each
 * register and memory effect in order. When CpuTracking is set, every step is also passed to the
 * Pgxp helpers with register numbers and prior values. R3DCar_PostStartUp__Fv_Orig works out an
 * element count, turns it into a byte size and calls reservememadr two or four times, storing each
 * returned V0 into a word table. R3DCar_Restart__Fv and R3DCar_CleanUp__Fv run a registered hook
 * in place of their _Orig routine when one is set. R3DCar_Restart__Fv_Orig walks a pointer array
 * and resets halfword fields in each record.
 */
using RecompOne.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;

using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;


namespace Recompiled
{
    public static partial class nfs4_nfs4 
    {
        /// <summary>
        /// Needs c.SP to point at writable stack, and c.GP set so that the flag word at GP+3532 can
        /// be read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void R3DCar_PostStartUp__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // Pseudo generated from MIPS assembly
            c.V0 = p.ReadU32(c.GP + 3532);
            if (CpuTracking) Lw(2, c.GP + 3532, c.V0);
            // Opens a 32-byte frame holding RA, S1 and S0 at offsets 24, 20 and 16. The calls
            // below overwrite RA, and S0/S1 carry values across those calls, so all three are
            // restored before returning.
            uint OLD_c_SP = c.SP;
            c.SP = c.SP - 32;
            if (CpuTracking) Addi(29, 29, -32, c.SP, OLD_c_SP);
            p.WriteU32(c.SP + 24, c.RA);
            if (CpuTracking) Sw(31, c.SP + 24, c.RA);
            p.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) Sw(17, c.SP + 20, c.S1);
            // A nonzero flag fixes the count at 1024. Otherwise the count is the signed word at
            // 0x801E0000-9496 times 448. Either way V0 ends up as count < 1024 (signed).
            if (c.V0 != 0) {
                p.WriteU32(c.SP + 16, c.S0);
                if (CpuTracking) Sw(16, c.SP + 16, c.S0);
                c.A1 = 1024;
                if (CpuTracking) Const(5, c.A1);
                uint OLD_c_a1_3 = c.A1;
                c.V0 = (int)c.A1 < 1024 ? 1u : 0;
                if (CpuTracking) Slti(2, 5, 1024, c.V0, OLD_c_a1_3);
            } else {
                p.WriteU32(c.SP + 16, c.S0);
                if (CpuTracking) Sw(16, c.SP + 16, c.S0);
                c.V0 = 0x801E0000;
                if (CpuTracking) Lui(2, c.V0);
                c.V0 = p.ReadU32(c.V0 - 9496);
                if (CpuTracking) Lw(2, c.V0 - 9496, c.V0);
                c.A1 = 448;
                if (CpuTracking) Const(5, c.A1);
                // Signed 64-bit product split into HI/LO; only LO becomes the count, so bits above
                // 32 are dropped.
                uint OLD_c_v0 = c.V0, OLD_c_a1 = c.A1; long mtr = (long)(int)OLD_c_v0 * (long)(int)OLD_c_a1;
                c.LO = (uint)mtr; c.HI = (uint)(mtr >> 32);
                if (CpuTracking) Mult(2, 5, c.HI, c.LO, OLD_c_v0, OLD_c_a1, true);
                c.A1 = c.LO;
                if (CpuTracking) Mflo(5, c.A1, c.LO);
                uint OLD_c_a1_2 = c.A1;
                c.V0 = (int)c.A1 < 1024 ? 1u : 0;
                if (CpuTracking) Slti(2, 5, 1024, c.V0, OLD_c_a1_2);
            }

            // Raises any count below 1024 up to 1024 and leaves larger counts alone. For example,
            // a word of 2 gives 896, which becomes 1024; a word of 3 gives 1344, which is kept.
            if (c.V0 == 0) {
                c.A0 = 0x801E0000;
                if (CpuTracking) Lui(4, c.A0);
            } else {
                c.A0 = 0x801E0000;
                if (CpuTracking) Lui(4, c.A0);
                c.A1 = 1024;
                if (CpuTracking) Const(5, c.A1);
            }
            uint OLD_c_a0_4 = c.A0;
            c.A0 = c.A0 - 6644;
            if (CpuTracking) Addi(4, 4, -6644, c.A0, OLD_c_a0_4);
            uint OLD_c_a1_7 = c.A1;
            // Byte size is count*4, held in callee-saved S0 so every later call gets the same
            // size. For example, 1024 becomes 4096.
            c.S0 = c.A1 << 2;
            if (CpuTracking) Sll(16, 5, 2, c.S0, OLD_c_a1_7);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.A2 = 0;
            if (CpuTracking) Move(6, 0, c.A2);
            // Each call passes A0 as a destination address, A1 as the byte size and A2 as 0, with
            // RA set to the guest return address. The result comes back in V0.
            c.RA = 0x801F9618;
            if (CpuTracking) Const(31, c.RA);
            reservememadr(c,m);
            c.A0 = 0x801E0000;
            if (CpuTracking) Lui(4, c.A0);
            uint OLD_c_a0_9 = c.A0;
            c.A0 = c.A0 - 6636;
            if (CpuTracking) Addi(4, 4, -6636, c.A0, OLD_c_a0_9);
            c.A1 = c.S0;
            if (CpuTracking) Move(5, 16, c.A1);
            c.A2 = 0;
            if (CpuTracking) Move(6, 0, c.A2);
            c.V1 = 0x801C0000;
            if (CpuTracking) Lui(3, c.V1);
            uint OLD_c_v1 = c.V1;
            // S1 = 0x801C0000-32668 = 0x801B8064, the base of the four-word table that receives
            // the call results.
            c.S1 = c.V1 - 32668;
            if (CpuTracking) Addi(17, 3, -32668, c.S1, OLD_c_v1);
            // Here V0 still holds the first call's result, so it goes into table word 0 before the
            // second call replaces V0.
            p.WriteU32(c.V1 - 32668, c.V0);
            if (CpuTracking) Sw(2, c.V1 - 32668, c.V0);
            c.RA = 0x801F9648;
            if (CpuTracking) Const(31, c.RA);
            reservememadr(c,m);
            c.V1 = p.ReadU32(c.GP + 3532);
            if (CpuTracking) Lw(3, c.GP + 3532, c.V1);
            // A nonzero flag word at GP+3532 always leads to two more calls. A zero flag leads to
            // them only when the word at 0x801D0000+17584 equals 1.
            bool reserveMore = true;
            if (c.V1 != 0) {
                // Both branches store the second call's result at table word +8 first.
                p.WriteU32(c.S1 + 8, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 8, c.V0);
            } else {
                p.WriteU32(c.S1 + 8, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 8, c.V0);
                c.V0 = 0x801D0000;
                if (CpuTracking) Lui(2, c.V0);
                c.V1 = p.ReadU32(c.V0 + 17584);
                if (CpuTracking) Lw(3, c.V0 + 17584, c.V1);
                c.V0 = 1;
                if (CpuTracking) Const(2, c.V0);
                reserveMore = c.V1 == c.V0;
            }
            if (reserveMore) {
                c.A0 = 0x801D0000;
                if (CpuTracking) Lui(4, c.A0);
                uint OLD_c_a0_22 = c.A0;
                c.A0 = c.A0 + 27544;
                if (CpuTracking) Addi(4, 4, 27544, c.A0, OLD_c_a0_22);
                c.A1 = c.S0;
                if (CpuTracking) Move(5, 16, c.A1);
                c.A2 = 0;
                if (CpuTracking) Move(6, 0, c.A2);
                c.RA = 0x801F9688;
                if (CpuTracking) Const(31, c.RA);
                reservememadr(c,m);
                c.A0 = 0x801D0000;
                if (CpuTracking) Lui(4, c.A0);
                uint OLD_c_a0_25 = c.A0;
                c.A0 = c.A0 + 27556;
                if (CpuTracking) Addi(4, 4, 27556, c.A0, OLD_c_a0_25);
                c.A1 = c.S0;
                if (CpuTracking) Move(5, 16, c.A1);
                c.A2 = 0;
                if (CpuTracking) Move(6, 0, c.A2);
                // The third result goes to word +4, written before the fourth call overwrites V0;
                // the fourth result goes to word +12.
                p.WriteU32(c.S1 + 4, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 4, c.V0);
                c.RA = 0x801F96B8;
                if (CpuTracking) Const(31, c.RA);
                reservememadr(c,m);
                p.WriteU32(c.S1 + 12, c.V0);
                if (CpuTracking) Sw(2, c.S1 + 12, c.V0);
            }
            // Restores the saved registers and releases the 32-byte frame, so the caller sees S0,
            // S1 and RA unchanged.
            c.RA = p.ReadU32(c.SP + 24);
            if (CpuTracking) Lw(31, c.SP + 24, c.RA);
            c.S1 = p.ReadU32(c.SP + 20);
            if (CpuTracking) Lw(17, c.SP + 20, c.S1);
            c.S0 = p.ReadU32(c.SP + 16);
            if (CpuTracking) Lw(16, c.SP + 16, c.S0);
            uint OLD_c_SP_30 = c.SP;
            c.SP = c.SP + 32;
            if (CpuTracking) Addi(29, 29, 32, c.SP, OLD_c_SP_30);
            return;
        }

        /// <summary>
        /// A hook in slot 1137 fully replaces the routine; R3DCar_Restart__Fv_Orig runs only when
        /// the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1137)]
        public static void R3DCar_Restart__Fv(CpuContext c, IMemory m) {
            var __hookFn = __HookSlots[1137];
            if (__hookFn != null) { __hookFn(c, m); return; }
            R3DCar_Restart__Fv_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void R3DCar_Restart__Fv_Orig(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // Pseudo generated from MIPS assembly
            c.A1 = 0;
            if (CpuTracking) Move(5, 0, c.A1);
            // The loop limit is the same signed word at 0x801E0000-9496 that PostStartUp reads. A
            // limit of zero or below means no record is touched.
            c.A2 = 0x801E0000;
            if (CpuTracking) Lui(6, c.A2);
            c.A2 = p.ReadU32(c.A2 - 9496);
            if (CpuTracking) Lw(6, c.A2 - 9496, c.A2);
            c.V0 = 0x801D0000;
            if (CpuTracking) Lui(2, c.V0);
            uint OLD_c_v0 = c.V0;
            // T1 = 0x801D0000+17572; the word at T1+84 is re-read on every pass and decides which
            // values are written at +2228/+2230.
            c.T1 = c.V0 + 17572;
            if (CpuTracking) Addi(9, 2, 17572, c.T1, OLD_c_v0);
            c.T0 = 51;
            if (CpuTracking) Const(8, c.T0);
            c.A3 = 2;
            if (CpuTracking) Const(7, c.A3);
            c.V0 = 0x801D0000;
            if (CpuTracking) Lui(2, c.V0);
            uint OLD_c_v0_7 = c.V0;
            // A0 walks an array of record pointers starting at 0x801D0000+3232, moving 4 bytes per
            // record while A1 counts up from 0.
            c.A0 = c.V0 + 3232;
            if (CpuTracking) Addi(4, 2, 3232, c.A0, OLD_c_v0_7);
            do {
                // Interrupts are polled once per pass, before the bounds check, so pending
                // interrupts are serviced even on the exiting pass.
                Interrupts.Poll(c, m);
                uint OLD_c_a1 = c.A1, OLD_c_a2 = c.A2;
                c.V0 = (int)OLD_c_a1 < (int)OLD_c_a2 ? 1u : 0;
                if (CpuTracking) Slt(2, 5, 6, c.V0, OLD_c_a1, OLD_c_a2);
                if (c.V0 == 0) break;

                c.V1 = p.ReadU32(c.A0);
                if (CpuTracking) Lw(3, c.A0, c.V1);
                // Both halfwords are cleared first, then set to 51 and 2 only when the word at
                // T1+84 is nonzero.
                p.WriteU16(c.V1 + 2228, 0);
                if (CpuTracking) Sh(0, c.V1 + 2228, 0);
                p.WriteU16(c.V1 + 2230, 0);
                if (CpuTracking) Sh(0, c.V1 + 2230, 0);
                c.V0 = p.ReadU32(c.T1 + 84);
                if (CpuTracking) Lw(2, c.T1 + 84, c.V0);
                if (c.V0 != 0) {
                    p.WriteU16(c.V1 + 2228, (ushort)c.T0);
                    if (CpuTracking) Sh(8, c.V1 + 2228, c.T0);
                    p.WriteU16(c.V1 + 2230, (ushort)c.A3);
                    if (CpuTracking) Sh(7, c.V1 + 2230, c.A3);
                }

                uint OLD_c_a0 = c.A0;
                c.A0 = c.A0 + 4;
                if (CpuTracking) Addi(4, 4, 4, c.A0, OLD_c_a0);
                uint OLD_c_a1_2 = c.A1;
                c.A1 = c.A1 + 1;
                if (CpuTracking) Addi(5, 5, 1, c.A1, OLD_c_a1_2);
                // These three fields are zeroed for every record, whatever the word at T1+84
                // holds. V1 still holds this record's pointer after A0 has advanced.
                p.WriteU16(c.V1 + 2232, 0);
                if (CpuTracking) Sh(0, c.V1 + 2232, 0);
                p.WriteU16(c.V1 + 2234, 0);
                if (CpuTracking) Sh(0, c.V1 + 2234, 0);
                p.WriteU16(c.V1 + 2174, 0);
                if (CpuTracking) Sh(0, c.V1 + 2174, 0);
            } while (true);
            return;
        }

        /// <summary>
        /// A hook in slot 1138 fully replaces the cleanup; with no hook, R3DCar_CleanUp__Fv_Orig
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1138)]
        public static void R3DCar_CleanUp__Fv(CpuContext c, IMemory m) {
            var __hookFn = __HookSlots[1138];
            if (__hookFn != null) { __hookFn(c, m); return; }
            R3DCar_CleanUp__Fv_Orig(c, m);
        }
    }
}
