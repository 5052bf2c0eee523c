/*
 * Builds and prepares AI data record objects in emulated memory. The constructors call a shared
 * base routine, fill fixed fields at offsets 0, 4, 84 and 88, and format text into the buffer at
 * offset 8 with sprintf, returning the object pointer in V0. Arguments and results move through
 * CpuContext registers under the MIPS calling convention (A0 to A3 in, V0 out). Each register
 * operation is mirrored to PgxpCpu only while Pgxp.CpuTracking is on. Public entry points consult
 * __HookSlots first and run the _Orig body only when no hook is installed, and Setup rescales the
 * halfword table pointed to by offset 72, reading each entry through Get.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __23AIDataRecord_AccTable_tPci26AIDataRecord_WhichRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t0, hi;
            // Sampled once per call; each following if (pgxp) line repeats the preceding register
            // or memory operation for PgxpCpu using MIPS register numbers (29 is SP, 31 RA, 16 and
            // 17 S0 and S1, 2 V0, 4 to 7 A0 to A3).
            var pgxp = Pgxp.CpuTracking;
            // Opens a 32-byte frame; S0, S1 and RA are spilled at SP+16, +20 and +24 because the
            // calls below overwrite them, and they are reloaded from the same slots before SP is
            // restored.
            c.SP -= 32;
            if (pgxp) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
            mem.WriteU32(c.SP + 16, c.S0);
            if (pgxp) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // Keeps the object in S0 and the third argument in S1 across the base call, then
            // routes the fourth argument into A1 and the second (parked in V0) into A2, so the
            // base routine receives them in that order.
            c.S0 = c.A0;
            if (pgxp) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = c.A1;
            if (pgxp) PgxpCpu.Move(2, 5, c.V0);
            mem.WriteU32(c.SP + 20, c.S1);
            if (pgxp) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A2;
            if (pgxp) PgxpCpu.Move(17, 6, c.S1);
            c.A1 = c.A3;
            if (pgxp) PgxpCpu.Move(5, 7, c.A1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (pgxp) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            c.A2 = c.V0;
            if (pgxp) PgxpCpu.Move(6, 2, c.A2);
            // RA is loaded with the return address the original call instruction would have set;
            // the caller's RA comes back from the stack at the end.
            c.RA = 0x8006D998;
            if (pgxp) PgxpCpu.Const(31, c.RA);
            __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc(c, m);
            // The sprintf destination is the buffer 8 bytes into the object, and A1 becomes the
            // format address 0x80050000 + 23432 = 0x80055B88.
            t0 = c.S0; c.A0 = c.S0 + 8;
            if (pgxp) PgxpCpu.Addi(4, 16, 8, c.A0, t0);
            c.A1 = 0x80050000;
            if (pgxp) PgxpCpu.Lui(5, c.A1);
            hi = c.A1; c.A1 = c.A1 + 23432;
            if (pgxp) PgxpCpu.Addi(5, 5, 23432, c.A1, hi);
            c.V0 = 0x80050000;
            if (pgxp) PgxpCpu.Lui(2, c.V0);
            hi = c.V0; c.V0 = c.V0 + 23652;
            if (pgxp) PgxpCpu.Addi(2, 2, 23652, c.V0, hi);
            // Offset 84 receives the address 0x80050000 + 23652 = 0x80055C64.
            mem.WriteU32(c.S0 + 84, c.V0);
            if (pgxp) PgxpCpu.Sw(2, c.S0 + 84, c.V0);
            c.V0 = 112;
            if (pgxp) PgxpCpu.Const(2, c.V0);
            // Offsets 0 and 4 get the constants 112 and 224; 224 bytes is exactly 112 two-byte
            // entries, the count Setup walks.
            mem.WriteU32(c.S0, c.V0);
            if (pgxp) PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = 224;
            if (pgxp) PgxpCpu.Const(2, c.V0);
            c.V1 = 0x80110000;
            if (pgxp) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.S0 + 4, c.V0);
            if (pgxp) PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            c.V0 = 0x80110000;
            if (pgxp) PgxpCpu.Lui(2, c.V0);
            // The third argument is kept at offset 88; Setup later passes this word to fixedmult
            // as the multiplier.
            mem.WriteU32(c.S0 + 88, c.S1);
            if (pgxp) PgxpCpu.Sw(17, c.S0 + 88, c.S1);
            // The two words read from the 0x80110000 segment become sprintf's third and fourth
            // arguments; the one from +3340 has 576 added first.
            c.A3 = mem.ReadU32(c.V0 + 3340);
            if (pgxp) PgxpCpu.Lw(7, c.V0 + 3340, c.A3);
            c.A2 = mem.ReadU32(c.V1 + 30516);
            if (pgxp) PgxpCpu.Lw(6, c.V1 + 30516, c.A2);
            hi = c.A3; c.A3 = c.A3 + 576;
            if (pgxp) PgxpCpu.Addi(7, 7, 576, c.A3, hi);
            c.RA = 0x8006D9DC;
            if (pgxp) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // The object pointer is returned in V0 after sprintf, constructor style.
            c.V0 = c.S0;
            if (pgxp) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 24);
            if (pgxp) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (pgxp) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (pgxp) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP += 32;
            if (pgxp) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(313)]
        public static void Get__23AIDataRecord_AccTable_ti(CpuContext c, IMemory m) {
            // A non-null hook replaces the body entirely; the _Orig routine is not run after it.
            var hook = __HookSlots[313];
            if (hook != null) { hook(c, m); return; }
            Get__23AIDataRecord_AccTable_ti_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Get__23AIDataRecord_AccTable_ti_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t2, t5, t8;
            var pgxp = Pgxp.CpuTracking;
            // Leaf routine with no stack frame: takes the object in A0 and an index in A1, loads
            // the table pointer from offset 72 and reads the halfword at pointer + index * 2.
            c.V0 = mem.ReadU32(c.A0 + 72);
            if (pgxp) PgxpCpu.Lw(2, c.A0 + 72, c.V0);
            t5 = c.A1; c.A1 = c.A1 << 1;
            if (pgxp) PgxpCpu.Sll(5, 5, 1, c.A1, t5);
            t8 = c.A1; t2 = c.V0; c.A1 = t8 + t2;
            if (pgxp) PgxpCpu.Add(5, 5, 2, c.A1, t8, t2);
            // The sign-extended load shifted left 8 gives a value with 8 fractional bits; for
            // example index 3 reads table+6, a stored 100 returns 25600 and a stored -5 returns
            // 0xFFFFFB00 (-1280).
            c.V0 = (uint)(short)mem.ReadU16(c.A1);
            if (pgxp) PgxpCpu.Lh(2, c.A1, c.V0);
            t2 = c.V0; c.V0 = c.V0 << 8;
            if (pgxp) PgxpCpu.Sll(2, 2, 8, c.V0, t2);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(314)]
        public static void Setup__23AIDataRecord_AccTable_t(CpuContext c, IMemory m) {
            var hook = __HookSlots[314];
            if (hook != null) { hook(c, m); return; }
            Setup__23AIDataRecord_AccTable_t_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setup__23AIDataRecord_AccTable_t_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t2, t3, t7, t9;
            var pgxp = Pgxp.CpuTracking;
            // 32-byte frame; S1 holds the object and S0 the loop index across the calls, so both
            // are saved first.
            c.SP -= 32;
            if (pgxp) PgxpCpu.Addi(29, 29, -32, c.SP, c.SP + 32);
            mem.WriteU32(c.SP + 20, c.S1);
            if (pgxp) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (pgxp) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (pgxp) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (pgxp) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.RA = 0x8006DA24;
            if (pgxp) PgxpCpu.Const(31, c.RA);
            // The base setup runs before the table is touched, with A0 still the object.
            Setup__14AIDataRecord_t(c, m);
            c.S0 = 0;
            if (pgxp) PgxpCpu.Move(16, 0, c.S0);
            // Indices run 0 to 111 under a signed compare, ending when S0 reaches 112;
            // Interrupts.Poll is called at the top of every pass, including the one that exits.
            while (true) {
                Interrupts.Poll(c, m);
                t7 = c.S0;
                c.V0 = (uint)(((int)c.S0 < 112) ? 1 : 0);
                if (pgxp) PgxpCpu.Slti(2, 16, 112, c.V0, t7);
                if (c.V0 == 0u) {
                    c.A0 = c.S1;
                    if (pgxp) PgxpCpu.Move(4, 17, c.A0);
                    break;
                }
                c.A0 = c.S1;
                if (pgxp) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0;
                if (pgxp) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x8006DA3C;
                if (pgxp) PgxpCpu.Const(31, c.RA);
                // Goes through the hookable Get, so a hook on slot 313 changes which values are
                // rescaled here.
                Get__23AIDataRecord_AccTable_ti(c, m);
                // fixedmult receives the shifted entry in A0 and the word at offset 88 in A1,
                // leaving its result in V0.
                c.A1 = mem.ReadU32(c.S1 + 88);
                if (pgxp) PgxpCpu.Lw(5, c.S1 + 88, c.A1);
                c.A0 = c.V0;
                if (pgxp) PgxpCpu.Move(4, 2, c.A0);
                c.RA = 0x8006DA48;
                if (pgxp) PgxpCpu.Const(31, c.RA);
                fixedmult(c, m);
                t9 = c.S0;
                // The byte offset index * 2 is taken from S0 before the increment, so entry i is
                // written back to the slot it was read from.
                c.V1 = c.S0 << 1;
                if (pgxp) PgxpCpu.Sll(3, 16, 1, c.V1, t9);
                t3 = c.S0; c.S0 = c.S0 + 1;
                if (pgxp) PgxpCpu.Addi(16, 16, 1, c.S0, t3);
                // The table pointer is reloaded from offset 72 after the call because only saved
                // registers like S0 and S1 survive calls under this convention.
                c.A0 = mem.ReadU32(c.S1 + 72);
                if (pgxp) PgxpCpu.Lw(4, c.S1 + 72, c.A0);
                t7 = c.V0;
                // The arithmetic shift right 8 undoes Get's scaling and WriteU16 keeps only the
                // low 16 bits; the table is changed in place, so running Setup again applies the
                // multiplier again.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (pgxp) PgxpCpu.Sra(2, 2, 8, c.V0, t7);
                t2 = c.V1; t3 = c.A0;
                c.V1 = t2 + t3;
                if (pgxp) PgxpCpu.Add(3, 3, 4, c.V1, t2, t3);
                mem.WriteU16(c.V1, (ushort)c.V0);
                if (pgxp) PgxpCpu.Sh(2, c.V1, c.V0);
            }
            c.RA = mem.ReadU32(c.SP + 24);
            if (pgxp) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (pgxp) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (pgxp) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP += 32;
            if (pgxp) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(315)]
        public static void __23AIDataRecord_BestLine_t26AIDataRecord_WhichRecord_t(CpuContext c, IMemory m) {
            var hook = __HookSlots[315];
            if (hook != null) { hook(c, m); return; }
            __23AIDataRecord_BestLine_t26AIDataRecord_WhichRecord_t_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __23AIDataRecord_BestLine_t26AIDataRecord_WhichRecord_t_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint t1, t4, t6, t7;
            var pgxp = Pgxp.CpuTracking;
            // 24-byte frame saving only S0 and RA, since only the object must survive the calls.
            c.SP -= 24;
            if (pgxp) PgxpCpu.Addi(29, 29, -24, c.SP, c.SP + 24);
            mem.WriteU32(c.SP + 16, c.S0);
            if (pgxp) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (pgxp) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (pgxp) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // The base routine gets the object, the caller's A1 unchanged and 0 as its third
            // argument.
            c.A2 = 0;
            if (pgxp) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x8006DA90;
            if (pgxp) PgxpCpu.Const(31, c.RA);
            __14AIDataRecord_t26AIDataRecord_WhichRecord_tPc(c, m);
            c.V0 = 0x80050000;
            if (pgxp) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80140000;
            if (pgxp) PgxpCpu.Lui(3, c.V1);
            // One word read from 0x80140000 - 9540 = 0x8013DABC is copied into both offset 0 and
            // offset 4.
            c.V1 = mem.ReadU32(c.V1 - 9540);
            if (pgxp) PgxpCpu.Lw(3, c.V1 - 9540, c.V1);
            // Offset 80 is read after the base routine returns; whether it is zero selects the
            // branch below.
            c.A0 = mem.ReadU32(c.S0 + 80);
            if (pgxp) PgxpCpu.Lw(4, c.S0 + 80, c.A0);
            t1 = c.V0; c.V0 = c.V0 + 23628;
            if (pgxp) PgxpCpu.Addi(2, 2, 23628, c.V0, t1);
            // Offset 84 receives the address 0x80050000 + 23628 = 0x80055C4C.
            mem.WriteU32(c.S0 + 84, c.V0);
            if (pgxp) PgxpCpu.Sw(2, c.S0 + 84, c.V0);
            mem.WriteU32(c.S0, c.V1);
            if (pgxp) PgxpCpu.Sw(3, c.S0, c.V1);
            mem.WriteU32(c.S0 + 4, c.V1);
            if (pgxp) PgxpCpu.Sw(3, c.S0 + 4, c.V1);
            // Both branches format into offset 8 with the same fourth argument from 0x80110000 +
            // 17632; they differ only in the third argument (word at +30544 or +30548) and the
            // format address (+23444 or +23460).
            if (c.A0 == 0u) {
                t4 = c.S0; c.A0 = c.S0 + 8;
                if (pgxp) PgxpCpu.Addi(4, 16, 8, c.A0, t4);
                c.V0 = 0x80110000;
                if (pgxp) PgxpCpu.Lui(2, c.V0);
                c.A2 = mem.ReadU32(c.V0 + 30544);
                if (pgxp) PgxpCpu.Lw(6, c.V0 + 30544, c.A2);
                c.V0 = 0x80110000;
                if (pgxp) PgxpCpu.Lui(2, c.V0);
                c.A1 = 0x80050000;
                if (pgxp) PgxpCpu.Lui(5, c.A1);
                c.A3 = mem.ReadU32(c.V0 + 17632);
                if (pgxp) PgxpCpu.Lw(7, c.V0 + 17632, c.A3);
                t6 = c.A1; c.A1 = c.A1 + 23444;
                if (pgxp) PgxpCpu.Addi(5, 5, 23444, c.A1, t6);
            } else {
                t7 = c.S0; c.A0 = c.S0 + 8;
                if (pgxp) PgxpCpu.Addi(4, 16, 8, c.A0, t7);
                c.V0 = 0x80110000;
                if (pgxp) PgxpCpu.Lui(2, c.V0);
                c.A2 = mem.ReadU32(c.V0 + 30548);
                if (pgxp) PgxpCpu.Lw(6, c.V0 + 30548, c.A2);
                c.V0 = 0x80110000;
                if (pgxp) PgxpCpu.Lui(2, c.V0);
                c.A1 = 0x80050000;
                if (pgxp) PgxpCpu.Lui(5, c.A1);
                c.A3 = mem.ReadU32(c.V0 + 17632);
                if (pgxp) PgxpCpu.Lw(7, c.V0 + 17632, c.A3);
                c.A1 = c.A1 + 23460;
                if (pgxp) PgxpCpu.Addi(5, 5, 23460, c.A1, c.A1 - 23460);
            }
            c.RA = 0x8006DAF8;
            if (pgxp) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            // Returns the object pointer in V0, as the other constructor does.
            c.V0 = c.S0;
            if (pgxp) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mem.ReadU32(c.SP + 20);
            if (pgxp) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (pgxp) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            c.SP += 24;
            if (pgxp) PgxpCpu.Addi(29, 29, 24, c.SP, c.SP - 24);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(316)]
        public static void __25AIDataRecord_TrackCurve_t26AIDataRecord_WhichRecord_t(CpuContext c, IMemory m) {
            // Runs the hook in slot 316 when one is installed, otherwise the _Orig routine.
            var hook = __HookSlots[316];
            if (hook != null) { hook(c, m); return; }
            __25AIDataRecord_TrackCurve_t26AIDataRecord_WhichRecord_t_Orig(c, m);
        }
    }
}
