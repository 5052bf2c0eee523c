/*
 * Fills fields of a block of 20-byte records reached through the pointer stored at GP+6356, then
 * pushes nine records onto the front of a list whose head word is found through the pointer at
 * 0x1F800000. It first copies five bytes from 0x8013EBF4 into an 8-byte stack frame. It then
 * writes 0x66808080 into the +4 word of twelve records and overwrites one of them with 0x6600BEBE,
 * choosing it by a byte of that copy. Words at 0x801182E4 and the following addresses select
 * entries in tables at 0x801127F4 and 0x80111F5C, and values from those entries are copied to
 * block offsets 1052, 1132, 1133, 1148 and 1152, with 1144 also set. Each list push rewrites only
 * the low 24 bits of a record's first word and of the head, keeping both top bytes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Hud_BuildReplay__Fv_Orig(CpuContext c, IMemory m) {
            // Every read and write below goes through the PSMemory view, so m must be a PSMemory
            // or this cast throws InvalidCastException.
            var b = (PSMemory)m;
            // prev, lhs and rhs hold operand values captured before a register is overwritten, so
            // the PgxpCpu calls receive both the inputs and the result of each step.
            uint prev, lhs, rhs;

            // Opens an 8-byte frame whose bytes SP..SP+4 receive the five-byte copy that is
            // indexed further down; the frame is released just before return.
            prev = c.SP;
            // Each step is followed by a PgxpCpu call guarded by Pgxp.CpuTracking that repeats the
            // operation with MIPS register numbers (29 is SP, 2 is V0, 15 is T7 and so on); with
            // tracking off only the CpuContext and memory updates take effect.
            c.SP = c.SP - 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(-8)), c.SP, prev);
            // V0 = 0x8014 << 16 = 0x80140000, and adding -5132 (0x140C) gives T7 = 0x8013EBF4, the
            // address of the five source bytes.
            c.V0 = unchecked(((uint)(((int)(short)(-32748)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.T7 = c.V0 + unchecked(((uint)((short)(-5132))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(15, 2, unchecked((short)(-5132)), c.T7, prev);
            // The left/right pair reads the four bytes T7..T7+3 into T4 without needing T7 to be
            // word aligned; each half merges into the current T4, so the two calls must run as a
            // pair to replace the whole register.
            c.T4 = b.ReadWordLeft(c.T4, c.T7 + 3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(12);
            // Partial-word and byte loads are reported through Invalidate, which receives only the
            // destination register number, rather than as a tracked load.
            c.T4 = b.ReadWordRight(c.T4, c.T7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(12);
            // The fifth byte is sign-extended into T5, but only its low 8 bits are written to
            // SP+4, so the extension has no effect on the copy.
            c.T5 = ((uint)(sbyte)(b.ReadU8((c.T7 + 4)) + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(13);
            // The matching left/right store pair puts the same four bytes at SP..SP+3; with SP+4
            // this forms a five-entry byte table indexed by a word read from 0x801182F4.
            b.WriteWordLeft(c.SP + 3, c.T4);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 3, c.T4);
            b.WriteWordRight(c.SP, c.T4);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP, c.T4);
            b.WriteU8(c.SP + 4, (byte)c.T5);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 4, c.T5);
            // Loop state: T1 is a counter starting at 51, A1 the value 0x66800000 | 0x8080 =
            // 0x66808080 to store, and V1 the offset 1020 of the first record.
            c.T1 = 0u + unchecked(((uint)((short)(51))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(9, c.T1);
            c.A1 = unchecked(((uint)(((int)(short)(26240)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 | 0x8080u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(5, 5, unchecked((ushort)(0x8080)), c.A1, prev);
            c.V1 = 0u + unchecked(((uint)((short)(1020))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            // Writes A1 into the +4 word of twelve 20-byte records: T1 runs 52, 53, ... 63 and the
            // loop leaves once T1 reaches 63, so the stores land at block offsets 1024, 1044, ...
            // 1244.
            while (true) {
            Interrupts.Poll(c, m);
            // The block pointer is reread from GP+6356 on every pass; its last value stays in A0
            // and is reused when the chosen record is marked below.
            c.A0 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.GP + unchecked(((uint)((short)(6356)))), c.A0);
            prev = c.T1;
            c.T1 = c.T1 + unchecked(((uint)((short)(1))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(9, 9, unchecked((short)(1)), c.T1, prev);
            // V0 = V1 + A0 addresses the current record, and the store goes to its second word at
            // +4.
            lhs = c.V1;
            rhs = c.A0;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 3, 4, c.V0, lhs, rhs);
            b.WriteU32((c.V0 + 4) + 0, c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(5, c.V0 + 4, c.A1);
            prev = c.T1;
            // Signed compare on the counter after its increment: at T1 = 63 the result is 0 and
            // the loop exits before the body advances V1.
            c.V0 = ((((int)prev) < 63) ? 1u : 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 9, unchecked((short)(63)), c.V0, prev);
            if (c.V0 != 0u) {
            prev = c.V1;
            c.V1 = c.V1 + unchecked(((uint)((short)(20))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)(20)), c.V1, prev);
            } else break;
            }
            // V1 advances once more after the exit, ending at 1020 + 12 * 20 = 1260.
            prev = c.V1;
            c.V1 = c.V1 + unchecked(((uint)((short)(20))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, unchecked((short)(20)), c.V1, prev);
            // A3 = 0x80120000 and A2 = A3 - 32028 = 0x801182E4; the words at A2, A2+4, A2+12 and
            // A2+16 steer the rest of the method, and A3 is kept so the word at A2 can be read
            // through A3 - 32028.
            c.A3 = unchecked(((uint)(((int)(short)(-32750)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(7, c.A3);
            prev = c.A3;
            c.A2 = c.A3 + unchecked(((uint)((short)(-32028))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 7, unchecked((short)(-32028)), c.A2, prev);
            // The word at 0x801182F4 serves as a byte index into the stack copy, so SP + index
            // stays inside the five copied bytes only for values 0 to 4.
            c.V0 = b.ReadU32((c.A2 + unchecked(((uint)((short)(16))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A2 + unchecked(((uint)((short)(16)))), c.V0);
            c.A1 = unchecked(((uint)(((int)(short)(26112)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            lhs = c.SP;
            rhs = c.V0;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
            // The byte read is a record number n; shifting by 2, adding n and shifting again gives
            // (4n + n) * 4 = 20n, so the store at V0+1024 hits the +4 word of record n. Example: n
            // = 3 gives 60 and a store at block+1084.
            c.V1 = ((uint)b.ReadU8(c.V0 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            // A1 = 0x66000000 | 0xBEBE = 0x6600BEBE, the value that replaces 0x66808080 in the
            // chosen record.
            prev = c.A1;
            c.A1 = c.A1 | 0xBEBEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(5, 5, unchecked((ushort)(0xBEBE)), c.A1, prev);
            prev = c.V1;
            c.V0 = (prev << 2) + 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = (prev << 2) + 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            b.WriteU32((c.V0 + unchecked(((uint)((short)(1024))))) + 0, c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(5, c.V0 + unchecked(((uint)((short)(1024)))), c.A1);
            // The same word at 0x801182F4 is reread; only when it equals 3 does record 5 (1020 + 5
            // * 20 = 1120, plus 4 = 1124) also receive 0x6600BEBE.
            c.V1 = b.ReadU32((c.A2 + unchecked(((uint)((short)(16))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A2 + unchecked(((uint)((short)(16)))), c.V1);
            c.V0 = 0u + unchecked(((uint)((short)(3))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
            b.WriteU32((c.A0 + unchecked(((uint)((short)(1124))))) + 0, c.A1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(5, c.A0 + unchecked(((uint)((short)(1124)))), c.A1);
            }
            // Reads the word k at 0x801182E4 through A3 - 32028 and scales it by 20 with the same
            // shift-add-shift pattern.
            c.V0 = b.ReadU32(c.A3 + unchecked(((uint)((short)(-32028)))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A3 + unchecked(((uint)((short)(-32028)))), c.V0);
            prev = c.V0;
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 2, 2, c.V1, prev);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            // V0 = 0x80110000 + 10228 = 0x801127F4; subtracting 20k walks backward through that
            // table, so k = 2 reads the word at 0x801127F4 - 40 = 0x801127CC.
            c.V0 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 + unchecked(((uint)((short)(10228))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)(10228)), c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs - rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
            // The block pointer is reloaded into V1 before the table word is fetched, and that
            // word is stored at block+1052.
            c.V1 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + unchecked(((uint)((short)(6356)))), c.V1);
            c.V0 = b.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0, c.V0);
            b.WriteU32((c.V1 + unchecked(((uint)((short)(1052))))) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 + unchecked(((uint)((short)(1052)))), c.V0);
            // Maps the word at 0x801182E8 to an entry number in V1: 0 gives 114, 1 gives 115, 2
            // gives 117, and any other value, negatives included, gives 116. A1 ends as 0x80110000
            // on every path.
            c.V1 = b.ReadU32((c.A2 + unchecked(((uint)((short)(4))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A2 + unchecked(((uint)((short)(4)))), c.V1);
            c.V0 = 0u + unchecked(((uint)((short)(1))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
            prev = c.V1;
            c.V0 = ((((int)prev) < 2) ? 1u : 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)(2)), c.V0, prev);
            c.V1 = 0u + unchecked(((uint)((short)(115))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.A1 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            } else {
            prev = c.V1;
            c.V0 = ((((int)prev) < 2) ? 1u : 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, unchecked((short)(2)), c.V0, prev);
            // Reached when the value is 2 or more as a signed number; only exactly 2 takes the
            // next branch.
            if (c.V0 == 0u) {
            c.V0 = 0u + unchecked(((uint)((short)(2))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
            // V1 is set to 116 and then replaced by 117, so this path yields 117.
            c.V1 = 0u + unchecked(((uint)((short)(116))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.V1 = 0u + unchecked(((uint)((short)(117))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.A1 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            } else {
            c.V1 = 0u + unchecked(((uint)((short)(116))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.A1 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            }
            } else {
            // Reached for values below 2 that are not 1, so zero yields 114 and negative values
            // yield 116.
            c.V0 = 0u + unchecked(((uint)((short)(2))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == 0u) {
            c.V1 = 0u + unchecked(((uint)((short)(116))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.V1 = 0u + unchecked(((uint)((short)(114))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.A1 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            } else {
            c.V1 = 0u + unchecked(((uint)((short)(116))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(3, c.V1);
            c.A1 = unchecked(((uint)(((int)(short)(-32751)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            }
            }
            }
            // A1 = 0x80110000 + 8028 = 0x80111F5C, the base of a table of 20-byte entries, and V0
            // becomes base + 20 * V1; for example entry 114 sits at base + 2280 = 0x80112844.
            prev = c.A1;
            c.A1 = c.A1 + unchecked(((uint)((short)(8028))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(5, 5, unchecked((short)(8028)), c.A1, prev);
            prev = c.V1;
            c.V0 = (prev << 2) + 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = (prev << 2) + 0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs);
            c.A0 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.GP + unchecked(((uint)((short)(6356)))), c.A0);
            // Copies the first two bytes of that entry to block+1132 and block+1133, rereading the
            // block pointer from GP+6356 before each store.
            c.V1 = ((uint)b.ReadU8(c.V0 + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            b.WriteU8((c.A0 + unchecked(((uint)((short)(1132))))) + 0, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.A0 + unchecked(((uint)((short)(1132)))), c.V1);
            // A0 is rebuilt as 0x80120000 - 32028 = 0x801182E4, the address A2 held before.
            c.A0 = unchecked(((uint)(((int)(short)(-32750)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            c.V1 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.GP + unchecked(((uint)((short)(6356)))), c.V1);
            c.V0 = ((uint)b.ReadU8((c.V0 + 1) + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            prev = c.A0;
            c.A0 = c.A0 + unchecked(((uint)((short)(-32028))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)(-32028)), c.A0, prev);
            b.WriteU8((c.V1 + unchecked(((uint)((short)(1133))))) + 0, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.V1 + unchecked(((uint)((short)(1133)))), c.V0);
            // The word j at 0x801182F0 picks another entry of the 0x80111F5C table; A1 becomes
            // base + 20j, and the word at +40, the first word of entry j + 2, is copied to
            // block+1152.
            c.V1 = b.ReadU32((c.A0 + unchecked(((uint)((short)(12))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + unchecked(((uint)((short)(12)))), c.V1);
            c.A2 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.GP + unchecked(((uint)((short)(6356)))), c.A2);
            prev = c.V1;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 2, c.V0, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.A1;
            rhs = c.V0;
            c.A1 = (lhs + rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(5, 5, 2, c.A1, lhs, rhs);
            c.V0 = b.ReadU32((c.A1 + 40) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, (c.A1 + 40), c.V0);
            b.WriteU32((c.A2 + unchecked(((uint)((short)(1152))))) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A2 + unchecked(((uint)((short)(1152)))), c.V0);
            // Reads a 16-bit value at +52 of the structure pointed to by GP+6352, adds 117, and
            // stores the low 16 bits at block+1148.
            c.V0 = b.ReadU32((c.GP + unchecked(((uint)((short)(6352)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.GP + unchecked(((uint)((short)(6352)))), c.V0);
            c.V0 = ((uint)b.ReadU16((c.V0 + unchecked(((uint)((short)(52))))) + 0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.V0 + unchecked(((uint)((short)(52)))), c.V0);
            prev = c.V0;
            c.V0 = c.V0 + unchecked(((uint)((short)(117))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)(117)), c.V0, prev);
            b.WriteU16((c.A2 + unchecked(((uint)((short)(1148))))) + 0, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.A2 + unchecked(((uint)((short)(1148)))), c.V0);
            // Stores 0x66808080 at block+1144 unless the word at 0x801182F4 equals 4, in which
            // case 0x6600BEBE is stored.
            c.V1 = b.ReadU32((c.A0 + unchecked(((uint)((short)(16))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + unchecked(((uint)((short)(16)))), c.V1);
            c.V0 = 0u + unchecked(((uint)((short)(4))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
            c.V0 = unchecked(((uint)(((int)(short)(26112)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = unchecked(((uint)(((int)(short)(26240)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 0x8080u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, unchecked((ushort)(0x8080)), c.V0, prev);
            } else {
            c.V0 = unchecked(((uint)(((int)(short)(26112)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = c.V0 | 0xBEBEu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, unchecked((ushort)(0xBEBE)), c.V0, prev);
            }
            b.WriteU32((c.A2 + unchecked(((uint)((short)(1144))))) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A2 + unchecked(((uint)((short)(1144)))), c.V0);
            // Masks for the list pushes: 0x00FFFFFF (A1 and T2) keeps the low 24 bits that carry a
            // link, and 0xFF000000 (A2 and T3) keeps the top byte. T1 restarts at 51 for the
            // second loop.
            c.A1 = unchecked(((uint)(((int)(short)(255)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 | 0xFFFFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(5, 5, unchecked((ushort)(0xFFFF)), c.A1, prev);
            c.T1 = 0u + unchecked(((uint)((short)(51))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(9, c.T1);
            c.T2 = unchecked(((uint)(((int)(short)(255)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(10, c.T2);
            prev = c.T2;
            c.T2 = c.T2 | 0xFFFFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(10, 10, unchecked((ushort)(0xFFFF)), c.T2, prev);
            c.T3 = unchecked(((uint)(((int)(short)(-256)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(11, c.T3);
            c.A2 = c.T3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(6, 11, c.A2);
            // T0 gets the word stored at 0x1F800000, which is used as the address of the list
            // head; every push below reads and rewrites the word at that address.
            c.V0 = unchecked(((uint)(((int)(short)(8064)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V0, c.V0);
            c.A0 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.GP + unchecked(((uint)((short)(6356)))), c.A0);
            // A3 = block + 1020 is the first record the loop pushes.
            c.T0 = c.V0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(8, 2, c.T0);
            prev = c.A0;
            c.A3 = c.A0 + unchecked(((uint)((short)(1020))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 4, unchecked((short)(1020)), c.A3, prev);
            // Pushes record block+1140: its first word keeps its top byte and takes the head's low
            // 24 bits, then the head keeps its top byte and takes the low 24 bits of the record's
            // address. This order makes the record point at the previous first item before the
            // head points at the record.
            c.V1 = b.ReadU32((c.A0 + unchecked(((uint)((short)(1140))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + unchecked(((uint)((short)(1140)))), c.V1);
            c.V0 = b.ReadU32(c.T0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.T0, c.V0);
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 6, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32((c.A0 + unchecked(((uint)((short)(1140))))) + 0, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A0 + unchecked(((uint)((short)(1140)))), c.V1);
            // A0 is turned into the record's address, so the block pointer is not held in A0 after
            // this step.
            prev = c.A0;
            c.A0 = c.A0 + unchecked(((uint)((short)(1140))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)(1140)), c.A0, prev);
            c.V0 = b.ReadU32(c.T0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.T0, c.V0);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A2;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 6, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            b.WriteU32((c.T0 + 0) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.T0 + 0, c.V0);
            // Pushes five records at offsets 1020, 1040, 1060, 1080 and 1100 the same way: T1 runs
            // 52 to 56 and the loop exits once it reaches 56. Because each goes on the front, the
            // list then runs 1100, 1080, ... 1020, 1140, then the previous first item.
            while (true) {
            Interrupts.Poll(c, m);
            prev = c.T1;
            c.T1 = c.T1 + unchecked(((uint)((short)(1))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(9, 9, unchecked((short)(1)), c.T1, prev);
            // The record's first word keeps its top byte and takes the current head's low 24 bits.
            c.V1 = b.ReadU32(c.A3 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A3, c.V1);
            c.V0 = b.ReadU32(c.T0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.T0, c.V0);
            lhs = c.V1;
            rhs = c.T3;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 11, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.T2;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 10, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32(c.A3 + 0, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A3, c.V1);
            // The head is reread from memory after the record's store, then its low 24 bits are
            // replaced by A3 & 0x00FFFFFF.
            lhs = c.A3;
            rhs = c.T2;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 7, 10, c.V1, lhs, rhs);
            c.V0 = b.ReadU32(c.T0 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.T0, c.V0);
            lhs = c.V0;
            rhs = c.T3;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 11, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32((c.T0 + 0) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.T0 + 0, c.V0);
            // Exit test on the incremented counter: A3 advances to the next record only while T1
            // is below 56.
            prev = c.T1;
            c.V0 = ((((int)prev) < 56) ? 1u : 0u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 9, unchecked((short)(56)), c.V0, prev);
            if (c.V0 == 0u) {
            break;
            }
            prev = c.A3;
            c.A3 = c.A3 + unchecked(((uint)((short)(20))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 7, unchecked((short)(20)), c.A3, prev);
            }
            prev = c.A3;
            c.A3 = c.A3 + unchecked(((uint)((short)(20))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 7, unchecked((short)(20)), c.A3, prev);
            c.A1 = unchecked(((uint)(((int)(short)(255)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(5, c.A1);
            prev = c.A1;
            c.A1 = c.A1 | 0xFFFFu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(5, 5, unchecked((ushort)(0xFFFF)), c.A1, prev);
            c.A3 = unchecked(((uint)(((int)(short)(-256)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(7, c.A3);
            // Reloads the block pointer and the head address, read again from 0x1F800000 into A2,
            // then pushes record block+1120 in front of record 1100.
            c.A0 = b.ReadU32((c.GP + unchecked(((uint)((short)(6356)))))+ 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.GP + unchecked(((uint)((short)(6356)))), c.A0);
            c.A2 = unchecked(((uint)(((int)(short)(8064)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(6, c.A2);
            c.A2 = b.ReadU32(c.A2 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(6, c.A2, c.A2);
            c.V1 = b.ReadU32((c.A0 + unchecked(((uint)((short)(1120))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A0 + unchecked(((uint)((short)(1120)))), c.V1);
            c.V0 = b.ReadU32(c.A2 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A2, c.V0);
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A1;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 5, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 2, c.V1, lhs, rhs);
            b.WriteU32((c.A0 + unchecked(((uint)((short)(1120))))) + 0, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A0 + unchecked(((uint)((short)(1120)))), c.V1);
            prev = c.A0;
            c.A0 = c.A0 + unchecked(((uint)((short)(1120))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)(1120)), c.A0, prev);
            // Here the new head value is built in V1 from a fresh read and kept in that register
            // after being stored, so the next push takes the link from V1 without reading the head
            // again.
            c.V1 = b.ReadU32(c.A2 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A2, c.V1);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
            // A0 = 0x80140000, and with -2276 it addresses 0x8013F71C, a record outside the block,
            // which is pushed in front of block+1120.
            c.A0 = unchecked(((uint)(((int)(short)(-32748)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            b.WriteU32(c.A2 + 0, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A2, c.V1);
            // The record at 0x8013F71C keeps its top byte and takes the low 24 bits of the head
            // value still held in V1.
            c.V0 = b.ReadU32((c.A0 + unchecked(((uint)((short)(-2276))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + unchecked(((uint)((short)(-2276)))), c.V0);
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32((c.A0 + unchecked(((uint)((short)(-2276))))) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A0 + unchecked(((uint)((short)(-2276)))), c.V0);
            // The record's address, masked to 24 bits, becomes the new head link after the head is
            // reread from A2.
            prev = c.A0;
            c.A0 = c.A0 + unchecked(((uint)((short)(-2276))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)(-2276)), c.A0, prev);
            c.V1 = b.ReadU32(c.A2 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(3, c.A2, c.V1);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 7, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.A0;
            c.V1 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 4, c.V1, lhs, rhs);
            c.A0 = unchecked(((uint)(((int)(short)(-32748)) << 16)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            b.WriteU32(c.A2 + 0, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.A2, c.V1);
            // The last push adds 0x80140000 - 2372 = 0x8013F6BC, so the finished list starts
            // 0x8013F6BC, 0x8013F71C, block+1120, block+1100 ... block+1020, block+1140, then the
            // item that was first before the call.
            c.V0 = b.ReadU32((c.A0 + unchecked(((uint)((short)(-2372))))) + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A0 + unchecked(((uint)((short)(-2372)))), c.V0);
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(3, 3, 5, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
            b.WriteU32((c.A0 + unchecked(((uint)((short)(-2372))))) + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A0 + unchecked(((uint)((short)(-2372)))), c.V0);
            prev = c.A0;
            c.A0 = c.A0 + unchecked(((uint)((short)(-2372))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, unchecked((short)(-2372)), c.A0, prev);
            // The head is reread from A2 before the address of 0x8013F6BC is merged into its low
            // 24 bits.
            c.V0 = b.ReadU32(c.A2 + 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.A2, c.V0);
            lhs = c.A0;
            rhs = c.A1;
            c.A0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(4, 4, 5, c.A0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = (lhs & rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 7, c.V0, lhs, rhs);
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = (lhs | rhs) & 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
                PgxpCpu.Bitwise(2, 2, 4, c.V0, lhs, rhs);
            b.WriteU32(c.A2 + 0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.A2, c.V0);
            // Releases the 8-byte frame opened at entry, returning SP to its value on entry.
            prev = c.SP;
            c.SP = c.SP + unchecked(((uint)((short)(8))));
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(8)), c.SP, prev);
            return;

        }
    }
}
