/*
 * Runs one update step on a record whose address arrives in A0. It works entirely through emulated
 * MIPS registers in CpuContext and memory in PSMemory. The body runs only when the low two bits of
 * a global word are zero. It then calls a few fixed routines and a function pointer held in the
 * record, and fills a block of byte and word fields either from the record's own fields or from a
 * shared global byte block. One of those bytes then picks an action from a jump table: calling
 * Hud_WingmanFlash__Fii, toggling bits in byte 1095 and the halfwords at 2232 and 2234, toggling
 * bit 1 of the word at 1392, or calling the R3DCar headlight routines. Last, it calls
 * Input_Gear__Fci and may store the low byte of its result at offset 1086.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    /// <summary>
    /// Follows the MIPS calling convention on c. The record pointer comes in A0, S0 and RA are
    /// saved in a 24-byte stack frame and restored at the end, and each named call sets RA to a
    /// return address first. Callers must leave SP pointing at writable memory with 24 bytes free
    /// below it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Control_Human__FP8Car_tObj_Orig(CpuContext c, IMemory m) { unchecked {
        // The cast assumes m is a PSMemory; any other IMemory implementation makes it throw
        // InvalidCastException before anything runs.
        PSMemory b = (PSMemory)m;
        c.V0 = 0x80120000u;
        // Each PgxpCpu call mirrors the step before it using MIPS register numbers: 2 is V0, 3 V1,
        // 4 A0, 5 A1, 16 S0, 29 SP and 31 RA. Byte loads and byte stores are reported as
        // Invalidate or InvalidateMem rather than as load or store records.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The word read here gates the whole body; only its low two bits are tested below.
        c.V0 = b.ReadU32(c.V0 - 3224);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 3224, c.V0);
        // The frame is made before the gate test so that both outcomes share the single epilogue
        // at the end, which pops the same 24 bytes.
        uint prev_d1 = c.SP;
        c.SP = unchecked(c.SP - 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, prev_d1);
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 keeps the record pointer across all the calls below, because A0 is reused as an
        // argument register; the caller's S0 was saved at SP+16 first so it can be restored.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        uint prev_ac1 = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 3, c.V0, prev_ac1);
        // Any nonzero low bit skips straight to the epilogue. For a global value of 8 or 12 the
        // body runs; for 9, 10 or 11 it does not. RA is saved on both paths because the epilogue
        // always reloads it.
        if (c.V0 != 0) {
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        } else {
            b.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = b.ReadU32(c.V0 - 9488);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9488, c.V0);
            // func_8005817C is called only when this global is positive as a signed word and the
            // record's word at offset 596 is zero. A value with the top bit set, such as
            // 0xFFFFFFFF, counts as not positive and skips the call.
            if ((int)c.V0 > 0) {
                c.V0 = b.ReadU32(c.S0 + 596);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 596, c.V0);
                if (c.V0 == 0) {
                    c.RA = 0x80092B20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_8005817C(c, m);
                }
            }
            // InGame_SetRamp__Fv always runs once the gate passes, whatever the outcome of the
            // test above.
            c.RA = 0x80092B28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InGame_SetRamp__Fv(c, m);
            // The word at offset 1224 is a code address. Dispatcher.Call runs it with the record
            // pointer in A0, so the handler used depends on what the record holds.
            c.V0 = b.ReadU32(c.S0 + 1224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1224, c.V0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80092B38u;
            Dispatcher.Call(c, m, c.V0);
            // A nonzero word at offset 1120 makes the record supply its own settings. Zero takes
            // them from the global byte block starting at 0x80140000 - 6908.
            c.V0 = b.ReadU32(c.S0 + 1120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1120, c.V0);
            if (c.V0 != 0) {
                // Masking with 248 clears the low three bits, so 0x2F is stored at 1084 as 0x28.
                c.V0 = b.ReadU8(c.S0 + 1112);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = b.ReadU32(c.S0 + 1116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1116, c.V1);
                uint prev_aa1 = c.V0;
                c.V0 = c.V0 & 248u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 248, c.V0, prev_aa1);
                // Adding 3 to negative values before the shift pair makes the result round toward
                // zero instead of toward minus infinity. For -5: -5 + 3 = -2, shift right gives
                // -1, shift left gives -4. For 7: shift gives 1, then 4.
                if ((int)c.V1 >= 0) {
                    b.WriteU8(c.S0 + 1084, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1084, c.V0);
                } else {
                    b.WriteU8(c.S0 + 1084, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1084, c.V0);
                    uint prev_a1 = c.V1;
                    c.V1 = c.V1 + 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 3, c.V1, prev_a1);
                }
                uint prev_z = c.V1;
                c.V0 = (uint)((int)c.V1 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 2, c.V0, prev_z);
                uint prev_aa = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_aa);
                // The rounded multiple of 4 goes to offset 1100. The five bytes zeroed next
                // include 1098, so on this path the jump-table step below is always skipped: 0 - 4
                // wraps to a large unsigned value that fails the range test.
                b.WriteU32(c.S0 + 1100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1100, c.V0);
                b.WriteU8(c.S0 + 1085, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1085, 0u);
                b.WriteU8(c.S0 + 1093, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1093, 0u);
                b.WriteU8(c.S0 + 1094, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1094, 0u);
                b.WriteU8(c.S0 + 1097, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1097, 0u);
                b.WriteU8(c.S0 + 1098, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1098, 0u);
            } else {
                // Global path: the bytes at block offsets 0, 1 and 2 (0x80140000 - 6907 onward)
                // fill 1084, 1085 and the flag bytes. The byte just before the block gives the
                // value for 1100.
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.V0 - 6907);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prev_ab1 = c.V0;
                c.V0 = c.V0 & 248u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 248, c.V0, prev_ab1);
                b.WriteU8(c.S0 + 1084, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1084, c.V0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.V0 - 6906);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 holds the block base here so that the signed byte just before it can be read
                // at A0 - 1 in either branch below.
                c.A0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint prev_r1 = c.A0;
                c.A0 = c.A0 - 6907;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -6907, c.A0, prev_r1);
                uint prev_ac2 = c.V0;
                c.V0 = c.V0 & 248u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 248, c.V0, prev_ac2);
                b.WriteU8(c.S0 + 1085, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1085, c.V0);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // When the global word at 0x80110000 + 17616 equals exactly 1, the rounded value
                // is negated. Any other value, including 2 or 0, keeps its sign.
                c.V1 = b.ReadU32(c.V0 + 17616);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17616, c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    // The byte is sign-extended, so 0xF9 reads as -7. -7 + 3 = -4, the shifts give
                    // -1 and then -4, and negation stores 4 at 1100.
                    c.V0 = (uint)(sbyte)(b.ReadU8(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if ((int)c.V0 < 0) {
                        uint prev_ad1 = c.V0;
                        c.V0 = c.V0 + 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, prev_ad1);
                    }
                    uint prev_aa2 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev_aa2);
                    uint prev_w = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_w);
                    uint prev_neg = c.V0;
                    c.V0 = unchecked(0u - prev_neg);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, prev_neg);
                } else {
                    // Same rounding toward zero without negation: 9 stores 8, and -7 stores -4.
                    c.V0 = (uint)(sbyte)(b.ReadU8(c.A0 - 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if ((int)c.V0 < 0) {
                        uint prev_ae1 = c.V0;
                        c.V0 = c.V0 + 3;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 3, c.V0, prev_ae1);
                    }
                    uint prev_af1 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev_af1);
                    uint prev_ag1 = c.V0;
                    c.V0 = unchecked(c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev_ag1);
                }
                b.WriteU32(c.S0 + 1100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1100, c.V0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Three more reads of the same byte unpack its fields: bit 0 goes to 1093, bit 1
                // to 1094, and bits 3 to 7 feed 1097 and 1098.
                c.V0 = b.ReadU8(c.V0 - 6905);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prev_ah1 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev_ah1);
                b.WriteU8(c.S0 + 1093, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1093, c.V0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.V0 - 6905);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prev_ai1 = c.V0;
                c.V0 = c.V0 >> 1;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, prev_ai1);
                uint prev_ag2 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, prev_ag2);
                b.WriteU8(c.S0 + 1094, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1094, c.V0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.V0 - 6905);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prev_aj1 = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prev_aj1);
                uint prev_ah2 = c.V0;
                // The XOR with 3 followed by the less-than-1 test sets 1097 to 1 exactly when byte
                // >> 3 equals 3, which means byte values 24 through 31. Any other value gives 0.
                c.V0 = c.V0 ^ 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 3, c.V0, prev_ah2);
                uint prev_ai2 = c.V0;
                c.V0 = (c.V0 < 1u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, prev_ai2);
                b.WriteU8(c.S0 + 1097, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1097, c.V0);
                c.V0 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = b.ReadU8(c.V0 - 6905);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prev_ak1 = c.V0;
                // Bits 3 to 7 of the byte give 1098 a range of 0 to 31. Bit 2 is not copied
                // anywhere.
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 3, c.V0, prev_ak1);
                b.WriteU8(c.S0 + 1098, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1098, c.V0);
            }
            // Values 4 through 14 of byte 1098 select an action. Subtracting 4 and comparing
            // unsigned against 11 also sends 0 to 3 off the table, because they wrap to large
            // numbers. For example, 1098 = 6 gives index 2.
            c.V0 = b.ReadU8(c.S0 + 1098);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint prev_al1 = c.V0;
            c.V1 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -4, c.V1, prev_al1);
            uint prev_al2 = c.V1;
            c.V0 = (c.V1 < 11u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 11, c.V0, prev_al2);
            if (c.V0 == 0) {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint prev_an = c.V0;
                // The table of 4-byte entries starts at 0x80050000 + 25048, so index 2 reads the
                // entry 8 bytes in. The entry is a code address that is matched against the known
                // addresses in the switch below.
                c.V0 = c.V0 + 25048;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 25048, c.V0, prev_an);
                uint prev_al3 = c.V1;
                c.V1 = unchecked(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev_al3);
                uint index_lhs = c.V1;
                uint index_rhs = c.V0;
                c.V1 = index_lhs + index_rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, index_lhs, index_rhs);
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                uint handler = c.V0;
                // Several table entries may hold the same address. Only the address read decides
                // the case, not the index that led to it.
                switch (handler) {
                // The first three cases differ only in the A1 value (0, 1 or 2) passed to
                // Hud_WingmanFlash__Fii. Each runs only when the global word at 0x80140000 - 5112
                // is zero. Before the call it copies byte 1098 into 1099 and loads A0 from the
                // record word at 596.
                case 0x80092C98u:
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 5112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5112, c.V0);
                    if (c.V0 == 0) {
                        c.A0 = b.ReadU32(c.S0 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 596, c.A0);
                        c.V0 = b.ReadU8(c.S0 + 1098);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        b.WriteU8(c.S0 + 1099, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1099, c.V0);
                        c.RA = 0x80092D08u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_WingmanFlash__Fii(c, m);
                    }
                    break;
                case 0x80092CBCu:
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 5112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5112, c.V0);
                    if (c.V0 == 0) {
                        c.A0 = b.ReadU32(c.S0 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 596, c.A0);
                        c.V0 = b.ReadU8(c.S0 + 1098);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        b.WriteU8(c.S0 + 1099, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1099, c.V0);
                        c.RA = 0x80092D08u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_WingmanFlash__Fii(c, m);
                    }
                    break;
                case 0x80092CE0u:
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = b.ReadU32(c.V0 - 5112);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 5112, c.V0);
                    if (c.V0 == 0) {
                        c.A0 = b.ReadU32(c.S0 + 596);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 596, c.A0);
                        c.V0 = b.ReadU8(c.S0 + 1098);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        b.WriteU8(c.S0 + 1099, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1099, c.V0);
                        c.RA = 0x80092D08u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Hud_WingmanFlash__Fii(c, m);
                    }
                    break;
                // Does nothing when the word pointed to by record offset 648 is 22 through 27;
                // values below 22 wrap and count as outside. Otherwise bit 3 of byte 1095 is
                // toggled. If it was set, bits 3 and 4 are both cleared and the halfwords at 2232
                // and 2234 become zero.
                case 0x80092D10u: {
                    c.V0 = b.ReadU32(c.S0 + 648);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint prev_ao = c.V0;
                    c.V0 = c.V0 - 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22, c.V0, prev_ao);
                    uint prev_am = c.V0;
                    c.V0 = (c.V0 < 6u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, prev_am);
                    if (c.V0 == 0) {
                        c.V1 = b.ReadU8(c.S0 + 1095);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint prev_ak2 = c.V1;
                        c.V0 = c.V1 & 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 8, c.V0, prev_ak2);
                        if (c.V0 != 0) {
                            uint prev_ad2 = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_ad2);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            b.WriteU16(c.S0 + 2232, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2232, 0u);
                            b.WriteU16(c.S0 + 2234, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2234, 0u);
                        } else {
                            // The AND into V0 is overwritten by the OR on the following step. The
                            // stored byte is therefore the old byte with bit 3 set and bit 4
                            // cleared, so 0x11 becomes 0x09. Halfword 2234 is zeroed and halfword
                            // 2232 gets bit 7 set.
                            uint prev_ai3 = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_ai3);
                            uint prev_al4 = c.V1;
                            c.V0 = c.V1 | 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 8, c.V0, prev_al4);
                            c.V1 = b.ReadU16(c.S0 + 2232);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2232, c.V1);
                            uint prev_ar = c.V0;
                            c.V0 = c.V0 & 239u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 239, c.V0, prev_ar);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            b.WriteU16(c.S0 + 2234, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2234, 0u);
                            uint prev_ah3 = c.V1;
                            c.V1 = c.V1 | 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 128, c.V1, prev_ah3);
                            b.WriteU16(c.S0 + 2232, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 2232, c.V1);
                        }
                    }
                    break;
                }
                // Same scheme as the case before, with the roles swapped: bit 4 of byte 1095 and
                // halfword 2234 take the place of bit 3 and halfword 2232.
                case 0x80092D64u: {
                    c.V0 = b.ReadU32(c.S0 + 648);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint prev_au = c.V0;
                    c.V0 = c.V0 - 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22, c.V0, prev_au);
                    uint prev_am2 = c.V0;
                    c.V0 = (c.V0 < 6u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, prev_am2);
                    if (c.V0 == 0) {
                        c.V1 = b.ReadU8(c.S0 + 1095);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint prev_aq = c.V1;
                        c.V0 = c.V1 & 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 16, c.V0, prev_aq);
                        if (c.V0 != 0) {
                            uint prev_av = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_av);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            b.WriteU16(c.S0 + 2234, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2234, 0u);
                            b.WriteU16(c.S0 + 2232, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2232, 0u);
                        } else {
                            // As in the case before, the AND result is replaced by the OR. 0x09
                            // becomes 0x11, halfword 2232 is zeroed and halfword 2234 gets bit 7
                            // set.
                            uint prev_al5 = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_al5);
                            uint prev_ax = c.V1;
                            c.V0 = c.V1 | 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 16, c.V0, prev_ax);
                            c.V1 = b.ReadU16(c.S0 + 2234);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2234, c.V1);
                            uint prev_au2 = c.V0;
                            c.V0 = c.V0 & 247u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 247, c.V0, prev_au2);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            b.WriteU16(c.S0 + 2232, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2232, 0u);
                            uint prev_al6 = c.V1;
                            c.V1 = c.V1 | 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 128, c.V1, prev_al6);
                            b.WriteU16(c.S0 + 2234, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 2234, c.V1);
                        }
                    }
                    break;
                }
                // Here the 22 through 27 range chooses between two actions instead of skipping.
                // Inside that range, bit 1 of the record word at 1392 is toggled. Outside it, bits
                // 3 and 4 of byte 1095 are switched together.
                case 0x80092DC8u: {
                    c.V0 = b.ReadU32(c.S0 + 648);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 648, c.V0);
                    c.V0 = b.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    uint prev_aw = c.V0;
                    c.V0 = c.V0 - 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22, c.V0, prev_aw);
                    uint prev_an2 = c.V0;
                    c.V0 = (c.V0 < 6u) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 6, c.V0, prev_an2);
                    if (c.V0 != 0) {
                        c.V1 = b.ReadU32(c.S0 + 1392);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1392, c.V1);
                        uint prev_ar2 = c.V1;
                        c.V0 = c.V1 & 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, prev_ar2);
                        if (c.V0 == 0) {
                            // This constant is replaced by the OR result on the next step. Only
                            // the other branch uses it as a mask.
                            c.V0 = 4294967293u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint prev_as = c.V1;
                            c.V0 = c.V1 | 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 2, c.V0, prev_as);
                            b.WriteU32(c.S0 + 1392, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1392, c.V0);
                        } else {
                            // 4294967293 is 0xFFFFFFFD, which clears only bit 1, so 0x07 becomes
                            // 0x05 and the other bits are kept.
                            c.V0 = 4294967293u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint flags_lhs = c.V1;
                            uint flags_rhs = c.V0;
                            c.V0 = flags_lhs & flags_rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, flags_lhs, flags_rhs);
                            b.WriteU32(c.S0 + 1392, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 1392, c.V0);
                        }
                    } else {
                        // If either bit 3 or bit 4 is set, both are cleared and both halfwords are
                        // zeroed. Only when neither bit is set are both set, with bit 7 OR-ed into
                        // each halfword while keeping their other bits.
                        c.V1 = b.ReadU8(c.S0 + 1095);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint prev_aw2 = c.V1;
                        c.V0 = c.V1 & 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 24, c.V0, prev_aw2);
                        if (c.V0 != 0) {
                            uint prev_ax2 = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_ax2);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            b.WriteU16(c.S0 + 2232, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2232, 0u);
                            b.WriteU16(c.S0 + 2234, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 2234, 0u);
                        } else {
                            uint prev_ay = c.V1;
                            c.V0 = c.V1 & 231u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 231, c.V0, prev_ay);
                            uint prev_az = c.V1;
                            c.V0 = c.V1 | 24u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 24, c.V0, prev_az);
                            b.WriteU8(c.S0 + 1095, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V0);
                            c.V0 = b.ReadU16(c.S0 + 2232);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 2232, c.V0);
                            c.V1 = b.ReadU16(c.S0 + 2234);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2234, c.V1);
                            uint prev_ap = c.V0;
                            c.V0 = c.V0 | 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, prev_ap);
                            uint prev_ba = c.V1;
                            c.V1 = c.V1 | 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 128, c.V1, prev_ba);
                            b.WriteU16(c.S0 + 2232, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 2232, c.V0);
                            b.WriteU16(c.S0 + 2234, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 2234, c.V1);
                        }
                    }
                    break;
                }
                // Runs only while bit 1 of word 1392 is clear. The XOR flips bits 0 and 1 of byte
                // 1095, and the new byte is stored before either headlight call.
                case 0x80092E5Cu: {
                    c.V0 = b.ReadU32(c.S0 + 1392);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1392, c.V0);
                    uint prev_bd = c.V0;
                    c.V0 = c.V0 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, prev_bd);
                    if (c.V0 == 0) {
                        c.V0 = b.ReadU8(c.S0 + 1095);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint prev_bf = c.V0;
                        // For byte 0x00 the result is 0x03, which has bit 1 set, so
                        // TurnHeadLightOn gets A1 = 1. For 0x02 the result is 0x01, which goes to
                        // TurnHeadLightOff with A1 = 1 if bit 2 is clear, or 0 if bit 2 is set.
                        c.A1 = c.V0 ^ 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 2, 3, c.A1, prev_bf);
                        uint prev_bg = c.A1;
                        c.V0 = c.A1 & 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, 2, c.V0, prev_bg);
                        if (c.V0 != 0) {
                            b.WriteU8(c.S0 + 1095, (byte)c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.A1);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 0x80092E94u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            R3DCar_TurnHeadLightOn__FP8Car_tObji(c, m);
                        } else {
                            b.WriteU8(c.S0 + 1095, (byte)c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.A1);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            uint prev_bi = c.A1;
                            c.A1 = c.A1 & 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 4, c.A1, prev_bi);
                            uint prev_bj = c.A1;
                            c.A1 = (c.A1 < 1u) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 5, 1, c.A1, prev_bj);
                            c.RA = 0x80092EFCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            R3DCar_TurnHeadLightOff__FP8Car_tObji(c, m);
                        }
                    }
                    break;
                }
                // The XOR flips bit 2 of byte 1095, and the result is always stored. No headlight
                // call is made while the new byte has bit 1 set, or while bit 1 of word 1392 is
                // set. Otherwise the new bit 2 picks TurnHeadLightOn with A1 = 0 when set, or
                // TurnHeadLightOff with A1 = 1 when clear.
                case 0x80092EACu: {
                    c.V0 = b.ReadU8(c.S0 + 1095);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint prev_bk = c.V0;
                    c.V1 = c.V0 ^ 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 2, 4, c.V1, prev_bk);
                    uint prev_bl = c.V1;
                    c.V0 = c.V1 & 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 2, c.V0, prev_bl);
                    if (c.V0 != 0) {
                        b.WriteU8(c.S0 + 1095, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V1);
                    } else {
                        b.WriteU8(c.S0 + 1095, (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1095, c.V1);
                        c.V0 = b.ReadU32(c.S0 + 1392);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1392, c.V0);
                        uint prev_bm = c.V0;
                        c.V0 = c.V0 & 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, prev_bm);
                        if (c.V0 != 0) {
                            uint prev_bn = c.V1;
                            c.V0 = c.V1 & 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, prev_bn);
                        } else {
                            uint prev_bo = c.V1;
                            c.V0 = c.V1 & 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 4, c.V0, prev_bo);
                            if (c.V0 != 0) {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                                c.RA = 0x80092EE8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                R3DCar_TurnHeadLightOn__FP8Car_tObji(c, m);
                            } else {
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.RA = 0x80092EFCu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                R3DCar_TurnHeadLightOff__FP8Car_tObji(c, m);
                            }
                        }
                    }
                    break;
                }
                // Table entries holding this address take no action and fall through to the gear
                // step below.
                case 0x80092EFCu:
                    break;
                // An address not listed above is handed to Dispatcher.Call, and this method
                // returns at once. Neither the gear step nor the epilogue below runs on this path.
                default:
                    Dispatcher.Call(c, m, c.V0); return;
                }
            }
            // Input_Gear__Fci receives byte 1090 in A0 and, in A1, the word at offset 4 of the
            // structure that record word 1124 points to.
            c.V0 = b.ReadU32(c.S0 + 1124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1124, c.V0);
            c.A0 = b.ReadU8(c.S0 + 1090);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.A1 = b.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 4, c.A1);
            c.RA = 0x80092F10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Input_Gear__Fci(c, m);
            // The pointer at 1124 is read again after the call instead of being kept in a
            // register. V0 through A1 are not preserved across calls in this convention, and V0
            // now holds the call's result.
            c.V1 = b.ReadU32(c.S0 + 1124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1124, c.V1);
            c.A0 = b.ReadU32(c.S0 + 1128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 1128, c.A0);
            c.V1 = b.ReadU32(c.V1 + 240);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 240, c.V1);
            uint gear_lhs = c.V1;
            uint gear_rhs = c.A0;
            // A signed compare of the word at pointer + 240 against record word 1128 decides
            // whether the result must also pass a limit check.
            c.V1 = (uint)((int)gear_lhs < (int)gear_rhs ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, gear_lhs, gear_rhs);
            if (c.V1 == 0) {
                uint prev_ga = c.V0;
                // V0 is the value Input_Gear__Fci left in V0. Only its low byte is kept, so 0x105
                // becomes 5.
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, prev_ga);
            } else {
                uint prev_gb = c.V0;
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, prev_gb);
                c.V0 = b.ReadU8(c.S0 + 1090);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint limit_lhs = c.A1;
                uint limit_rhs = c.V0;
                // The byte is compared signed against byte 1090. Both values lie in 0 to 255, so
                // the test acts like a plain less-than.
                c.V0 = (uint)((int)limit_lhs < (int)limit_rhs ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, limit_lhs, limit_rhs);
            }
            // The byte is written to 1086 unless both tests hold: the word at pointer + 240 is
            // below word 1128, and the byte is below byte 1090. With 3 against 5 and a limit of 4,
            // a result of 2 is dropped and a result of 4 is stored.
            if (c.V1 == 0 || c.V0 == 0) {
                b.WriteU8(c.S0 + 1086, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1086, c.A1);
            }
        }
        // This epilogue is shared by the gated-off path. It restores RA and S0 from the frame and
        // releases the 24 bytes, undoing the prologue in reverse.
        c.RA = b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint prev_d2 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, prev_d2);
    }
    }
}
}
