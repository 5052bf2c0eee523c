/*
 * Sets up and drives an AI state object on a CPU register context and a PSMemory image. Each
 * routine gets the object pointer in A0 and reaches most fields through the pointer stored in the
 * object's first word. Shared state ties the routines together. The word at GP+6216 is decremented
 * by the setup routine, zeroed by func_80072120 and subtracted by TestForRelease. The field at
 * +1420 is counted down by Execute and tested and reset to 1 by TestForRelease. Each public entry
 * with a HookSlotAttribute first checks __HookSlots, and every register and memory update is
 * mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___17AIState_Purgatory_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast to PSMemory throws InvalidCastException if m is any other IMemory
            // implementation; the same cast opens every body in this class.
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)(m);
            uint s = c.SP;
            // Reserves a 24-byte frame, and RA is saved at SP+16 below, because RA is overwritten
            // before the optional call to func_80070330 and must be restored before returning.
            c.SP = c.SP - 24u;
            // The PgxpCpu calls take standard register indices, here 29 for SP, paired with the
            // new value and the old one.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-24, c.SP, s);
            // A3 keeps the object pointer for the whole routine because A0 is reused below, first
            // as the scan index and then as the call argument.
            c.A3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 4, c.A3);
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 16, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
            // V1 is the record pointer held in the object's first word; the offsets 1928, 412,
            // 1392, 608, 1364, 1360, 1400 and 145 below are fields of that record.
            c.V1 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3, c.V1);
            uint s2 = c.V0;
            c.V0 = c.V0 + 23888;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)23888, c.V0, s2);
            // Stores a fixed address into the object's second word; this word is overwritten twice
            // more near the end, and the last of those stores is what remains.
            b.WriteU32(c.A3 + 4, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3 + 4, c.V0);
            // Clears the fields at +1928 and +412, which Execute also clears on every call.
            b.WriteU32(c.V1 + 1928, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 1928, 0u);
            c.V0 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
            b.WriteU32(c.V0 + 412, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 412, 0u);
            c.A0 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A3, c.A0);
            c.V0 = b.ReadU32(c.A0 + 1392);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 1392, c.V0);
            // 4294967291 has every bit set except the value-4 bit, so the AND clears only that
            // bit; for example, 7 becomes 3.
            c.V1 = 4294967291u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            uint lhs = c.V0;
            uint rhs = c.V1;
            c.V0 = lhs & rhs;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32(c.A0 + 1392, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 1392, c.V0);
            c.V0 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
            c.V0 = b.ReadU32(c.V0 + 608);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 608, c.V0);
            uint s3 = c.V0;
            c.V0 = c.V0 & 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)16, c.V0, s3);
            // When bit 16 of the +608 flags is set, the shared word at GP+6216 is decremented.
            // That word is also zeroed by func_80072120 and subtracted in TestForRelease.
            if (c.V0 != 0) {
                c.V0 = b.ReadU32(c.GP + 6216);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 6216, c.V0);
                uint s4 = c.V0;
                c.V0 = c.V0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-1, c.V0, s4);
                b.WriteU32(c.GP + 6216, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.GP + 6216, c.V0);
            }
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 9496);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 9496, c.V0);
            uint s5 = c.V0;
            // A0 becomes the last valid index of a pointer table, one less than the count read
            // from a fixed word. A count of 0 gives -1, so the scan below ends at once and +1400
            // is left untouched.
            c.A0 = c.V0 - 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)-1, c.A0, s5);
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint s6 = c.V0;
            c.V0 = c.V0 + 3520;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)3520, c.V0, s6);
            uint s7 = c.A0;
            c.V1 = c.A0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 2, c.V1, s7);
            uint lhs2 = c.V1;
            uint rhs2 = c.V0;
            // A2 is the address of the table entry at index A0, each entry being 4 bytes; for
            // example, a count of 3 gives index 2 and address base+8.
            c.A2 = lhs2 + rhs2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(6, 3, 2, c.A2, lhs2, rhs2);
            c.V1 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3, c.V1);
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Both +1364 and +1360 are set to 1 whatever the scan finds.
            b.WriteU32(c.V1 + 1364, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 1364, c.V0);
            b.WriteU32(c.V1 + 1360, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 1360, c.V0);
            // Scans the table from the last entry towards the first; A0 and A2 step down together.
            while (true) {
                // Runs pending interrupt work once per pass, before the bound check, so the scan
                // never holds it back.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The signed test stops the scan after index 0 has been checked.
                if ((int)(c.A0) < 0) {
                    c.V0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    break;
                }
                // V0 is set to the same base on both exits because the code after the loop builds
                // addresses from it.
                c.V0 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V1 = b.ReadU32(c.A2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A2, c.V1);
                // Each table entry is a pointer to another record, whose bit 256 in its +608 flags
                // marks the one wanted.
                c.V0 = b.ReadU32(c.V1 + 608);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                uint s8 = c.V0;
                c.V0 = c.V0 & 256u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)256, c.V0, s8);
                if (c.V0 != 0) {
                    uint s9 = c.A2;
                    c.A2 = c.A2 - 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)-4, c.A2, s9);
                    c.V0 = b.ReadU32(c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3, c.V0);
                    // The first match found from the end is stored into this object's record at
                    // +1400.
                    b.WriteU32(c.V0 + 1400, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 1400, c.V1);
                    c.V0 = 2147811328u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    break;
                }
                uint s10 = c.A2;
                // No match, so the scan moves to the previous entry and index.
                c.A2 = c.A2 - 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)-4, c.A2, s10);
                uint s11 = c.A0;
                c.A0 = c.A0 - 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)-1, c.A0, s11);
            }
            c.V1 = b.ReadU32(c.A3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3, c.V1);
            uint s12 = c.V0;
            c.V0 = c.V0 + 23920;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)23920, c.V0, s12);
            // Stores base+23920 into the object's second word, which is replaced a few steps later
            // by base+24080.
            b.WriteU32(c.A3 + 4, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3 + 4, c.V0);
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // This is a byte store, so the tracker invalidates that address instead of recording a
            // register value.
            b.WriteU8(c.V1 + 145, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1 + 145, c.V0);
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint s13 = c.V0;
            c.V0 = c.V0 + 24080;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)24080, c.V0, s13);
            b.WriteU32(c.A3 + 4, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A3 + 4, c.V0);
            uint s14 = c.A1;
            c.V0 = c.A1 & 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 5, (ushort)1, c.V0, s14);
            // Bit 0 of the A1 argument decides whether func_80070330 runs with the object pointer
            // in A0. For example, A1 = 3 makes the call and A1 = 2 skips it.
            if (c.V0 != 0) {
                c.A0 = c.A3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 7, c.A0);
                // RA is given a fixed value before the call, which is why the entry RA was saved
                // in the frame and is reloaded below.
                c.RA = 2147950636;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80070330(c, m);
            }
            // Restores RA and releases the 24-byte frame, so the caller sees SP unchanged.
            c.RA = b.ReadU32(c.SP + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
            uint s15 = c.SP;
            c.SP = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)24, c.SP, s15);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(395)]
        public static void TestForRelease__17AIState_Purgatory(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook;
            // A registered hook for slot 395 replaces the routine entirely, and
            // TestForRelease__17AIState_Purgatory_Orig is then not called. A null slot runs the
            // built-in body.
            hook = __HookSlots[395];
            if (hook != null) {
                hook(c, m);
                return;
            }
            TestForRelease__17AIState_Purgatory_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TestForRelease__17AIState_Purgatory_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)(m);
            // A3 is the record pointer; its +1420 field is the countdown that Execute decrements.
            c.A3 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.A0, c.A3);
            c.V0 = b.ReadU32(c.A3 + 1420);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A3 + 1420, c.V0);
            // A positive countdown skips the test, and the routine returns 0 in V0.
            if ((int)(c.V0) > 0) {
                c.V1 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                uint s = c.V1;
                // V1 points to a fixed structure: its +24 word is a table index and its +12 word
                // selects which half of the table is read.
                c.V1 = c.V1 + 17572;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)17572, c.V1, s);
                c.A1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                c.A1 = b.ReadU32(c.A1 - 9476);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 - 9476, c.A1);
                c.V0 = b.ReadU32(c.V1 + 24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 24, c.V0);
                c.A0 = b.ReadU32(c.GP + 6216);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.GP + 6216, c.A0);
                uint s2 = c.V0;
                c.A2 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 2, 2, c.A2, s2);
                uint lhs = c.A1;
                uint rhs = c.A0;
                // A1 is a global count minus the shared GP+6216 word; for example, 10 minus 3
                // gives 7.
                c.A1 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 4, c.A1, lhs, rhs);
                c.V0 = 2148597760u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint s3 = c.V0;
                // A0 is the base of a table of 4-byte thresholds.
                c.A0 = c.V0 - 3456;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, (short)-3456, c.A0, s3);
                c.V0 = b.ReadU32(c.V1 + 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 12, c.V0);
                c.V1 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                uint s4;
                uint rhs2;
                // With a mode other than 1, the threshold is the entry at the index. With mode 1,
                // it is the entry four slots later (16 bytes on). For example, index 2 reads
                // offset 8 or offset 24.
                if (c.V0 != c.V1) {
                    s4 = c.A2;
                    rhs2 = c.A0;
                    c.V0 = s4 + rhs2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 4, c.V0, s4, rhs2);
                } else {
                    uint s5 = c.A2;
                    rhs2 = c.A0;
                    c.V0 = s5 + rhs2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 4, c.V0, s5, rhs2);
                    uint s6 = c.A2;
                    c.A2 = c.A2 + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)16, c.A2, s6);
                    uint s7 = c.A2;
                    rhs2 = c.A0;
                    c.V0 = s7 + rhs2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 6, 4, c.V0, s7, rhs2);
                }
                c.V0 = b.ReadU32(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
                uint lhs3 = c.A1;
                uint rhs3 = c.V0;
                // The comparison is signed, so a negative difference counts as below any
                // non-negative threshold.
                c.V0 = (uint)((int)(lhs3) < (int)(rhs3) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 5, 2, c.V0, lhs3, rhs3);
                // A difference below the threshold returns 1 and leaves +1420 unchanged; for
                // example, 7 against a threshold of 8 returns 1.
                if (c.V0 != 0) {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Otherwise V1, still 1, is written to +1420, so later calls return 0 at once
                // until Execute brings the field back to 0 or below.
                b.WriteU32(c.A3 + 1420, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.A3 + 1420, c.V1);
            }
            // Result 0 covers both a positive countdown and a difference at or above the
            // threshold.
            c.V0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(396)]
        public static void Execute__17AIState_Purgatory(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook;
            // Slot 396 follows the same hook-or-built-in rule as slot 395.
            hook = __HookSlots[396];
            if (hook != null) {
                hook(c, m);
                return;
            }
            Execute__17AIState_Purgatory_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Execute__17AIState_Purgatory_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)(m);
            c.V0 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            // Clears the record's +1928 and +412 fields on every call, before any flag check.
            b.WriteU32(c.V0 + 1928, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 1928, 0u);
            c.V0 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0);
            b.WriteU32(c.V0 + 412, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 412, 0u);
            // A0 is replaced by the record pointer, so the caller's A0 is not kept.
            c.A0 = b.ReadU32(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0, c.A0);
            c.V0 = b.ReadU32(c.A0 + 608);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 608, c.V0);
            uint s = c.V0;
            c.V0 = c.V0 & 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)32, c.V0, s);
            // With bit 32 of the +608 flags set, the countdown is left alone; only V0 is loaded.
            if (c.V0 != 0) {
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU32(c.V0 - 3224);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
                uint s2 = c.V0;
                c.V0 = (uint)((int)(c.V0) < 960 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, (short)960, c.V0, s2);
                // A fixed global below 960 (signed) returns without counting down.
                if (!(c.V0 == 0)) return;
                c.V0 = b.ReadU32(c.A0 + 1420);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 1420, c.V0);
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 10172);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 10172, c.V1);
                uint lhs = c.V0;
                uint rhs = c.V1;
                // Subtracts a global step from the +1420 countdown; for example, 5 minus 2 gives
                // 3. The result may go negative, which TestForRelease treats the same as 0.
                c.V0 = lhs - rhs;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                b.WriteU32(c.A0 + 1420, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0 + 1420, c.V0);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(397)]
        public static void func_80072120(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook;
            // Slot 397 gives a hook the chance to replace the reset of the shared word.
            hook = __HookSlots[397];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_80072120_Orig(c, m);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80072120_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)(object)(m);
            // Zeroes the shared word at GP+6216, which the setup routine decrements and
            // TestForRelease subtracts from its count.
            b.WriteU32(c.GP + 6216, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.GP + 6216, 0u);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(398)]
        public static void __21AIState_RovingTrafficP8Car_tObjP9trigger_t(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> hook;
            // Slot 398 holds the hook for the roving-traffic routine; with none registered, the
            // built-in body runs with the same context and memory.
            hook = __HookSlots[398];
            if (hook != null) {
                hook(c, m);
                return;
            }
            __21AIState_RovingTrafficP8Car_tObjP9trigger_t_Orig(c, m);
        }
    }
}
