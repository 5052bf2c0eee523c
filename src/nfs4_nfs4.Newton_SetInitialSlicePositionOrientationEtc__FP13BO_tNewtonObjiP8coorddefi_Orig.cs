/*
 * Sets up an object in memory from a 32-byte entry in a global table and from a caller-supplied
 * vector. It saves the callee-saved registers and RA in a 0x78-byte stack frame. It turns nine
 * signed bytes of the entry into three 3-word vectors at +0x144, +0x15C and +0x150. It multiplies
 * the caller's vector by the transposed matrix and adds the entry's origin words to get
 * +0xA0..+0xA8. After the road and quad helpers run, byte +0x90 decides how the value at +0x180 is
 * computed, and a height correction then adjusts +0xA4. It ends by storing a byte code at +0x1BC
 * and its low nibble at +0x1C0, then restores the registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
        /// <summary>
        /// Arguments arrive in MIPS registers: A0 is the object pointer, kept in S4; A1 is the
        /// table index, kept in S6; A2 points to three words, kept in S2; A3 is a flag that becomes
        /// S5. Each emulated instruction is mirrored into PgxpCpu only while Pgxp.CpuTracking is
        /// set, so the branches guarded by that check never change results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Newton_SetInitialSlicePositionOrientationEtc__FP13BO_tNewtonObjiP8coorddefi_Orig(CpuContext c, IMemory m)
        {
            // All memory traffic goes through the PSMemory bus, so the IMemory passed in must be
            // that type or this cast throws.
            PSMemory bus = (PSMemory)m;
                    uint temp_sp = c.SP;
        // Reserves 0x78 bytes of stack. Offsets 0x58..0x74 hold the saved registers, 0x10..0x18
        // hold the rotated vector, 0x20..0x40 hold the transposed matrix, and 0x48..0x50 are
        // scratch for the averaging loop.
        c.SP = c.SP - 0x78;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)-120), c.SP, temp_sp);
        }
        // Each S register is saved before it is overwritten, because the epilogue reloads S0..S6
        // and RA from these same slots.
        bus.WriteU32(c.SP + 0x68, c.S4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 0x68, c.S4);
        }
        // S4 holds the object pointer for the whole method, since A0 is overwritten before every
        // call.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(20, 4, c.S4);
        }
        bus.WriteU32(c.SP + 0x70, c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(22, c.SP + 0x70, c.S6);
        }
        // S6 keeps the table index. It is used again later to locate the same table entry after
        // the helper calls.
        c.S6 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(22, 5, c.S6);
        }
        bus.WriteU32(c.SP + 0x60, c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 0x60, c.S2);
        }
        // S2 keeps the pointer to the caller's three-word vector, which is read only during the
        // matrix-vector products.
        c.S2 = c.A2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 6, c.S2);
        }
        // Arguments for the slice call are the index in A0 and the address of the object's +0x8
        // field in A1.
        c.A0 = c.S6;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 22, c.A0);
        }
        uint temp_s4 = c.S4;
        c.A1 = c.S4 + 0x8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 20, unchecked((short)8), c.A1, temp_s4);
        }
        uint temp_a3 = c.A3;
        c.A3 = c.A3 ^ 0x1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(7, 7, unchecked((ushort)1), c.A3, temp_a3);
        }
        bus.WriteU32(c.SP + 0x6C, c.S5);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(21, c.SP + 0x6C, c.S5);
        }
        uint temp_v0 = 0x0;
        uint temp_a3_2 = c.A3;
        // S5 is 1 when the fourth argument differs from 1 and 0 when it equals 1, because it tests
        // 0 < (A3 XOR 1) unsigned. For example, A3=1 gives 0, while A3=0 and A3=2 both give 1. S5
        // is then passed as the second argument to func_800A2100 and func_800A21D4 on both rounds.
        c.S5 = (uint)((temp_v0 < temp_a3_2) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltu(21, 0, 7, c.S5, temp_v0, temp_a3_2);
        }
        // RA is saved because the calls below overwrite it with their own return addresses.
        bus.WriteU32(c.SP + 0x74, c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 0x74, c.RA);
        }
        bus.WriteU32(c.SP + 0x64, c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 0x64, c.S3);
        }
        bus.WriteU32(c.SP + 0x5C, c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 0x5C, c.S1);
        }
        bus.WriteU32(c.SP + 0x58, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x58, c.S0);
        }
        // RA is set to the address a real jump-and-link would leave, so callees that inspect or
        // save RA see consistent state.
        c.RA = 0x800A22EC;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        BWorldSm_SetSlice__FiP12BWorldSm_Pos(c, m);
        // Loads the base pointer of the 32-byte-per-entry table from a fixed global word. It is
        // reloaded later instead of being kept in a register.
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V1 = bus.ReadU32((uint)((int)c.V1 - (int)0x254C));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1);
        }
        uint temp_s6 = c.S6;
        // S3 = index × 32, the byte offset of the entry. For example, index 3 gives 0x60. It is
        // kept in an S register so it survives the calls and can be added to the base again later.
        c.S3 = c.S6 << 5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(19, 22, 5, c.S3, temp_s6);
        }
        // Stores the low 16 bits of the index into the object at +0x6.
        bus.WriteU16(c.S4 + 0x6, (ushort)c.S6);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(22, c.S4 + 0x6, c.S6);
        }
        uint temp_s3 = c.S3;
        uint temp_v1 = c.V1;
        // V1 now points at the selected entry. The nine signed bytes read below come from this
        // address.
        c.V1 = temp_s3 + temp_v1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 19, 3, c.V1, temp_s3, temp_v1);
        }
        // Each byte is sign-extended and then shifted left by 9, so the stored word equals the
        // byte value times 512. For example, 0x7F gives 65024 and 0xC0, which is -64, gives
        // -32768.
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0x12);
        if (Pgxp.CpuTracking)
        {
            // The byte load is not mirrored with a value, so the tracked state of register 2 is
            // invalidated instead.
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_2 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_2);
        }
        // Entry bytes 0x12..0x14 fill the first vector at object +0x144..+0x14C.
        bus.WriteU32(c.S4 + 0x144, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x144, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0x13);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_4 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_4);
        }
        bus.WriteU32(c.S4 + 0x148, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x148, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0x14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_6 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_6);
        }
        bus.WriteU32(c.S4 + 0x14C, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x14C, c.V0);
        }
        // Entry bytes 0x0C..0x0E fill the second vector at +0x150..+0x158.
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0xC);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_8 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_8);
        }
        bus.WriteU32(c.S4 + 0x150, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x150, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0xD);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_10 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_10);
        }
        bus.WriteU32(c.S4 + 0x154, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x154, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0xE);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_12 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_12);
        }
        bus.WriteU32(c.S4 + 0x158, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x158, c.V0);
        }
        // Entry bytes 0x0F..0x11 fill the third vector at +0x15C..+0x164. Together the three
        // vectors form nine consecutive words starting at +0x144.
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0xF);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_v0_14 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_14);
        }
        bus.WriteU32(c.S4 + 0x15C, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x15C, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        uint temp_s4_2 = c.S4;
        // S0 is set to the first vector's address here. The instruction sits among the byte loads,
        // but its value is used only as an argument afterward.
        c.S0 = c.S4 + 0x144;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 20, unchecked((short)324), c.S0, temp_s4_2);
        }
        uint temp_v0_16 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_16);
        }
        bus.WriteU32(c.S4 + 0x160, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x160, c.V0);
        }
        c.V0 = (uint)(sbyte)bus.ReadU8(c.V1 + 0x11);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        uint temp_v0_17 = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 9, c.V0, temp_v0_17);
        }
        bus.WriteU32(c.S4 + 0x164, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x164, c.V0);
        }
        c.RA = 0x800A2394;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The first of three calls, each given one 3-word vector in A0: +0x144, then +0x150, then
        // +0x15C. Every call finishes before the matrix is copied.
        Math_NormalizeShortVector__FP8coorddef(c, m);
        uint temp_s4_3 = c.S4;
        c.A0 = c.S4 + 0x150;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 20, unchecked((short)336), c.A0, temp_s4_3);
        }
        c.RA = 0x800A239C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Math_NormalizeShortVector__FP8coorddef(c, m);
        uint temp_s4_4 = c.S4;
        c.A0 = c.S4 + 0x15C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 20, unchecked((short)348), c.A0, temp_s4_4);
        }
        c.RA = 0x800A23A4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Math_NormalizeShortVector__FP8coorddef(c, m);
        // The transpose call receives the nine-word block at +0x144 as its source and stack +0x20
        // as its destination. The products below read only the stack copy.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, c.A0);
        }
        uint temp_sp_2 = c.SP;
        c.A1 = c.SP + 0x20;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, unchecked((short)32), c.A1, temp_sp_2);
        }
        c.RA = 0x800A23B0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // Calls transpose. Its result at SP+0x20..0x40 is treated as three rows of three words,
        // and row r starts at SP+0x20+12r.
        transpose(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.RA = 0x800A23BC;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The two helpers run here once, with the object and the S5 flag, and run again after the
        // road updates further down.
        func_800A2100(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.RA = 0x800A23C8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800A21D4(c, m);
        // Row 0 dot product: fixedmult(v[0], M[0][0]) + fixedmult(v[1], M[0][1]) + fixedmult(v[2],
        // M[0][2]), where v is the caller's vector at S2. Each fixedmult takes A0 and A1 and
        // returns in V0.
        c.A0 = bus.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x20, c.A1);
        }
        c.RA = 0x800A23D8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x24);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x24, c.A1);
        }
        // The first partial product is moved to S0 and the second to S1, because V0 is overwritten
        // by the next fixedmult call.
        c.S0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 2, c.S0);
        }
        c.RA = 0x800A23E8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x8, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x28, c.A1);
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, c.S1);
        }
        c.RA = 0x800A23F8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        uint temp_s0 = c.S0;
        uint temp_s1 = c.S1;
        // The three products are summed with wrapping 32-bit addition, and the total is stored at
        // SP+0x10 as component 0.
        c.S0 = temp_s0 + temp_s1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 17, c.S0, temp_s0, temp_s1);
        }
        uint temp_s0_2 = c.S0;
        uint temp_v0_18 = c.V0;
        c.S0 = temp_s0_2 + temp_v0_18;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_2, temp_v0_18);
        }
        bus.WriteU32(c.SP + 0x10, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
        }
        // Row 1 uses the matrix words at SP+0x2C..0x34 with the same vector, and its sum goes to
        // SP+0x14.
        c.A0 = bus.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x2C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x2C, c.A1);
        }
        c.RA = 0x800A2414;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x30);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x30, c.A1);
        }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 2, c.S0);
        }
        c.RA = 0x800A2424;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x8, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x34);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x34, c.A1);
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, c.S1);
        }
        c.RA = 0x800A2434;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        uint temp_s0_3 = c.S0;
        uint temp_s1_2 = c.S1;
        c.S0 = temp_s0_3 + temp_s1_2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 17, c.S0, temp_s0_3, temp_s1_2);
        }
        uint temp_s0_4 = c.S0;
        uint temp_v0_19 = c.V0;
        c.S0 = temp_s0_4 + temp_v0_19;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_4, temp_v0_19);
        }
        bus.WriteU32(c.SP + 0x14, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x14, c.S0);
        }
        // Row 2 uses SP+0x38..0x40. Its sum stays in S0 until it is spilled to SP+0x18 below.
        c.A0 = bus.ReadU32(c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x38, c.A1);
        }
        c.RA = 0x800A2450;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x4, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x3C, c.A1);
        }
        c.S0 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 2, c.S0);
        }
        c.RA = 0x800A2460;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        c.A0 = bus.ReadU32(c.S2 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S2 + 0x8, c.A0);
        }
        c.A1 = bus.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.SP + 0x40, c.A1);
        }
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, c.S1);
        }
        c.RA = 0x800A2470;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        fixedmult(c, m);
        uint temp_s0_5 = c.S0;
        uint temp_s1_3 = c.S1;
        c.S0 = temp_s0_5 + temp_s1_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 17, c.S0, temp_s0_5, temp_s1_3);
        }
        uint temp_s0_6 = c.S0;
        uint temp_v0_20 = c.V0;
        c.S0 = temp_s0_6 + temp_v0_20;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(16, 16, 2, c.S0, temp_s0_6, temp_v0_20);
        }
        c.V1 = 0x80140000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // Reloads the table base before adding the entry offset, instead of reusing the earlier
        // value.
        c.V1 = bus.ReadU32((uint)((int)c.V1 - (int)0x254C));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1);
        }
        c.V0 = bus.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 0x10, c.V0);
        }
        bus.WriteU32(c.SP + 0x18, c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
        }
        uint temp_s3_2 = c.S3;
        uint temp_v1_2 = c.V1;
        // S3 changes from an offset to the entry's address. Entry words 0, 4 and 8 are then read
        // as an origin.
        c.S3 = temp_s3_2 + temp_v1_2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(19, 19, 3, c.S3, temp_s3_2, temp_v1_2);
        }
        c.V1 = bus.ReadU32(c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S3, c.V1);
        }
        uint temp_v0_21 = c.V0;
        uint temp_v1_3 = c.V1;
        // Object +0xA0 = rotated component 0 + entry word 0. The same pattern fills +0xA4 and
        // +0xA8. For example, a component of 100 and an entry word of 5000 store 5100.
        c.V0 = temp_v0_21 + temp_v1_3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_21, temp_v1_3);
        }
        bus.WriteU32(c.S4 + 0xA0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0xA0, c.V0);
        }
        c.V0 = bus.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 0x14, c.V0);
        }
        c.V1 = bus.ReadU32(c.S3 + 0x4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S3 + 0x4, c.V1);
        }
        uint temp_v0_22 = c.V0;
        uint temp_v1_4 = c.V1;
        c.V0 = temp_v0_22 + temp_v1_4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_22, temp_v1_4);
        }
        bus.WriteU32(c.S4 + 0xA4, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0xA4, c.V0);
        }
        c.V0 = bus.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.SP + 0x18, c.V0);
        }
        c.A0 = bus.ReadU32(c.S3 + 0x8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S3 + 0x8, c.A0);
        }
        // Only bit 2 (value 4) of the word at +0x260 is tested, to choose the initial value of
        // byte +0x90.
        c.V1 = bus.ReadU32(c.S4 + 0x260);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S4 + 0x260, c.V1);
        }
        uint temp_v0_23 = c.V0;
        uint temp_a0 = c.A0;
        c.V0 = temp_v0_23 + temp_a0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_23, temp_a0);
        }
        uint temp_v1_5 = c.V1;
        c.V1 = c.V1 & 0x4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(3, 3, unchecked((ushort)4), c.V1, temp_v1_5);
        }
        // Both branches store the same +0xA8 value. They differ only in the byte written to +0x90:
        // 2 when bit 2 is clear, 0 when it is set.
        if (c.V1 == 0)
        {
            bus.WriteU32(c.S4 + 0xA8, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S4 + 0xA8, c.V0);
            }
            c.V0 = 0x2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            bus.WriteU8(c.S4 + 0x90, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S4 + 0x90, c.V0);
            }
        }
        else
        {
            bus.WriteU32(c.S4 + 0xA8, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S4 + 0xA8, c.V0);
            }
            bus.WriteU8(c.S4 + 0x90, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S4 + 0x90, 0);
            }
        }
        // The three road-related helpers run in this order with only the object pointer. They may
        // change byte +0x90, which is read again after them.
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.RA = 0x800A24E4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Newton_FindClosestQuad__FP13BO_tNewtonObj(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.RA = 0x800A24EC;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Newton_UpdateRoadInfo__FP13BO_tNewtonObj(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.RA = 0x800A24F4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Newton_UpdateRoadGeometry__FP13BO_tNewtonObj(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.RA = 0x800A2500;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // The two helpers with the S5 flag run a second time, now after the road updates.
        func_800A2100(c, m);
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.RA = 0x800A250C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800A21D4(c, m);
        // Re-reads byte +0x90, which selects one of three ways to fill +0x180: value 2, value 1,
        // or any other value.
        c.V1 = bus.ReadU8(c.S4 + 0x90);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 0x2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // Value 2 takes the final else branch and copies table entry word 4 directly into +0x180.
        if (c.V1 != c.V0)
        {
            // S0 becomes 1 here. Only the branch for values other than 1 and 2 uses it, storing it
            // into a global flag.
            c.S0 = 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            // Value 1 takes the averaging loop below. Every other value except 2 takes the
            // ground-lookup path.
            if (c.V1 != c.S0)
            {
                c.A0 = 0x0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // A global word at a fixed address chooses between a single ground call and a call
                // wrapped by two SetSp calls.
                c.V0 = bus.ReadU32((uint)((int)c.V0 - (int)0x14FC));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 - 0x14FC, c.V0);
                }
                if (c.V0 == 0)
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 20, c.A0);
                    }
                    // A1 = 0x80140000 - 0xC10, a fixed global address passed as the second
                    // argument of the ground-elevation call.
                    c.A1 = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    uint temp_a1_4 = c.A1;
                    c.A1 = c.A1 - 0xC10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, unchecked((short)-3088), c.A1, temp_a1_4);
                    }
                    c.RA = 0x800A2654;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(c, m);
                    // The ground call's return value in V0 becomes +0x180.
                    bus.WriteU32(c.S4 + 0x180, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S4 + 0x180, c.V0);
                    }
                }
                else
                {
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 20, c.A0);
                    }
                    // Loads a saved value from a second global and passes it to SetSp.
                    c.A0 = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    c.A0 = bus.ReadU32((uint)((int)c.A0 - (int)0x14E8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 - 0x14E8, c.A0);
                    }
                    c.RA = 0x800A2600;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetSp(c, m);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(4, 20, c.A0);
                    }
                    c.A1 = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(5, c.A1);
                    }
                    c.At = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    // SetSp's return value replaces the saved global. The second SetSp call below
                    // then receives it back, so the pair exchanges values around the ground call.
                    bus.WriteU32((uint)((int)c.At - (int)0x14E8), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
                    }
                    c.At = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    // The flag global is cleared before the ground call and set back to S0, which
                    // is 1, after the second SetSp call.
                    bus.WriteU32((uint)((int)c.At - (int)0x14FC), 0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.At - 0x14FC, 0x0);
                    }
                    uint temp_a1_3 = c.A1;
                    c.A1 = c.A1 - 0xC10;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(5, 5, unchecked((short)-3088), c.A1, temp_a1_3);
                    }
                    c.RA = 0x800A2620;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    Newton_FindGroundElevationAndNormal__FP13BO_tNewtonObjP8coorddef(c, m);
                    c.A0 = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    // A0 is reloaded from the global after the ground call, so the second SetSp
                    // gets the value stored by the first.
                    c.A0 = bus.ReadU32((uint)((int)c.A0 - (int)0x14E8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.A0 - 0x14E8, c.A0);
                    }
                    // The ground result is stored to +0x180 before SetSp runs, because that call
                    // overwrites V0.
                    bus.WriteU32(c.S4 + 0x180, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S4 + 0x180, c.V0);
                    }
                    c.RA = 0x800A2630;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetSp(c, m);
                    c.At = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    bus.WriteU32((uint)((int)c.At - (int)0x14E8), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.At - 0x14E8, c.V0);
                    }
                    c.At = 0x80140000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(1, c.At);
                    }
                    bus.WriteU32((uint)((int)c.At - (int)0x14FC), c.S0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(16, c.At - 0x14FC, c.S0);
                    }
                }
                c.V0 = bus.ReadU32(c.S4 + 0x180);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S4 + 0x180, c.V0);
                }
                c.V1 = bus.ReadU32(c.S4 + 0x138);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S4 + 0x138, c.V1);
                }
                uint temp_v0_31 = c.V0;
                uint temp_v1_9 = c.V1;
                // Only on this path, +0xA4 is overwritten with +0x180 + the word at +0x138. This
                // replaces the component computed from the rotated vector.
                c.V0 = temp_v0_31 + temp_v1_9;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_31, temp_v1_9);
                }
                bus.WriteU32(c.S4 + 0xA4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S4 + 0xA4, c.V0);
                }
            }
            else
            {
                // Value 1 path: A0 is the running sum, A2 the counter from 0 to 3, and A1 a cursor
                // that starts at the object and advances 12 bytes each iteration.
                c.A0 = 0x0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 0, c.A0);
                }
                c.A2 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 4, c.A2);
                }
                c.A1 = c.S4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 20, c.A1);
                }
                while (true)
                {
                    // Interrupts are polled on every iteration, before the bound test.
                    Interrupts.Poll(c, m);
                    uint temp_a2 = c.A2;
                    // The loop runs while the signed counter is below 4, so it runs exactly four
                    // iterations.
                    c.V0 = (uint)(((int)c.A2 < 4) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 6, unchecked((short)4), c.V0, temp_a2);
                    }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // The word at +0x80 is read again on every iteration to choose the source of
                    // the three words.
                    c.V0 = bus.ReadU32(c.S4 + 0x80);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S4 + 0x80, c.V0);
                    }
                    if (c.V0 != 0)
                    {
                        // When +0x80 is nonzero, the three words at cursor+0x10..+0x18 are copied
                        // to stack scratch. Across the four iterations these start at object
                        // +0x10, +0x1C, +0x28 and +0x34.
                        c.T0 = bus.ReadU32(c.A1 + 0x10);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(8, c.A1 + 16, c.T0);
                        }
                        c.T1 = bus.ReadU32(c.A1 + 0x14);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(9, c.A1 + 20, c.T1);
                        }
                        c.T2 = bus.ReadU32(c.A1 + 0x18);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(10, c.A1 + 24, c.T2);
                        }
                        bus.WriteU32(c.SP + 0x48, c.T0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(8, c.SP + 0x48, c.T0);
                        }
                        bus.WriteU32(c.SP + 0x4C, c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(9, c.SP + 0x4C, c.T1);
                        }
                        bus.WriteU32(c.SP + 0x50, c.T2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(10, c.SP + 0x50, c.T2);
                        }
                        uint temp_a1 = c.A1;
                        // The cursor advances 12 bytes on both paths, although only the nonzero
                        // path reads through it.
                        c.A1 = c.A1 + 0xC;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, unchecked((short)12), c.A1, temp_a1);
                        }
                    }
                    else
                    {
                        // When +0x80 is zero, a signed halfword at +0x8 is the table index. Each
                        // iteration copies words 0..8 of that entry, so the four sums add the same
                        // value.
                        c.V0 = (uint)(short)bus.ReadU16(c.S4 + 0x8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S4 + 0x8, c.V0);
                        }
                        c.V1 = 0x80140000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(3, c.V1);
                        }
                        c.V1 = bus.ReadU32((uint)((int)c.V1 - (int)0x254C));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(3, c.V1 - 0x254C, c.V1);
                        }
                        uint temp_v0_25 = c.V0;
                        // Index × 32 plus the table base gives the entry address, as in the setup
                        // above.
                        c.V0 = c.V0 << 5;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0_25);
                        }
                        uint temp_v0_26 = c.V0;
                        uint temp_v1_7 = c.V1;
                        c.V0 = temp_v0_26 + temp_v1_7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_26, temp_v1_7);
                        }
                        c.T0 = bus.ReadU32(c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(8, c.V0, c.T0);
                        }
                        c.T1 = bus.ReadU32(c.V0 + 0x4);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(9, c.V0 + 4, c.T1);
                        }
                        c.T2 = bus.ReadU32(c.V0 + 0x8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(10, c.V0 + 8, c.T2);
                        }
                        bus.WriteU32(c.SP + 0x48, c.T0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(8, c.SP + 0x48, c.T0);
                        }
                        bus.WriteU32(c.SP + 0x4C, c.T1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(9, c.SP + 0x4C, c.T1);
                        }
                        bus.WriteU32(c.SP + 0x50, c.T2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(10, c.SP + 0x50, c.T2);
                        }
                        uint temp_a1_2 = c.A1;
                        c.A1 = c.A1 + 0xC;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(5, 5, unchecked((short)12), c.A1, temp_a1_2);
                        }
                    }
                    // Only the middle word of each copied triple, at SP+0x4C, is added to the sum.
                    // The words at 0x48 and 0x50 are not read after the copy.
                    c.V0 = bus.ReadU32(c.SP + 0x4C);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.SP + 0x4C, c.V0);
                    }
                    uint temp_a2_2 = c.A2;
                    c.A2 = c.A2 + 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, unchecked((short)1), c.A2, temp_a2_2);
                    }
                    uint temp_a0_2 = c.A0;
                    uint temp_v0_27 = c.V0;
                    c.A0 = temp_a0_2 + temp_v0_27;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 4, 2, c.A0, temp_a0_2, temp_v0_27);
                    }
                }
                // Divides the sum by 4 rounding toward zero. Negative sums get 3 added before the
                // arithmetic shift, so -7 becomes -4 >> 2 = -1 instead of -2, and 4000 gives 1000.
                if ((int)c.A0 >= 0)
                {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                }
                else
                {
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Move(2, 4, c.V0);
                    }
                    uint temp_a0_3 = c.A0;
                    c.V0 = c.A0 + 0x3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 4, unchecked((short)3), c.V0, temp_a0_3);
                    }
                }
                uint temp_v0_28 = c.V0;
                c.A0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(4, 2, 2, c.A0, temp_v0_28);
                }
                // The average of the four middle words becomes +0x180. On this path +0xA4 is not
                // recomputed from it.
                bus.WriteU32(c.S4 + 0x180, c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.S4 + 0x180, c.A0);
                }
            }
        }
        else
        {
            c.S0 = 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // Value 2 path: finds the entry the same way as the setup (index × 32 + reloaded base)
            // and copies entry word 4 into +0x180.
            c.V0 = bus.ReadU32((uint)((int)c.V0 - (int)0x254C));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V0 - 0x254C, c.V0);
            }
            uint temp_s6_2 = c.S6;
            c.V1 = c.S6 << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 22, 5, c.V1, temp_s6_2);
            }
            uint temp_v1_6 = c.V1;
            uint temp_v0_24 = c.V0;
            c.V1 = temp_v1_6 + temp_v0_24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_24);
            }
            c.V0 = bus.ReadU32(c.V1 + 0x4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1 + 0x4, c.V0);
            }
            bus.WriteU32(c.S4 + 0x180, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S4 + 0x180, c.V0);
            }
        }
        // Every path joins here. The height call gets the object, the second vector at +0x150, and
        // +0x168 as a third pointer, and its result is returned in V0.
        c.A0 = c.S4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 20, c.A0);
        }
        uint temp_s4_5 = c.S4;
        c.A1 = c.S4 + 0x150;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 20, unchecked((short)336), c.A1, temp_s4_5);
        }
        uint temp_s4_6 = c.S4;
        c.A2 = c.S4 + 0x168;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 20, unchecked((short)360), c.A2, temp_s4_6);
        }
        c.RA = 0x800A267C;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        Newton_CalcPerpenHeightOfLowestPointFromGround__FP13BO_tNewtonObjP8coorddefT1(c, m);
        // Loads +0xA4 and byte +0x90 before the stores below, so both branches use the values left
        // by the earlier paths.
        c.V1 = bus.ReadU32(c.S4 + 0xA4);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S4 + 0xA4, c.V1);
        }
        c.A0 = bus.ReadU8(c.S4 + 0x90);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        // After these two stores +0x188 holds zero, and V0 keeps the returned height for the
        // subtraction.
        bus.WriteU32(c.S4 + 0x188, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x188, c.V0);
        }
        bus.WriteU32(c.S4 + 0x188, 0x0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, c.S4 + 0x188, 0x0);
        }
        uint temp_v1_8 = c.V1;
        uint temp_v0_29 = c.V0;
        // The height is subtracted from +0xA4 and written back on both branches. For example, 5100
        // - 100 gives 5000.
        c.V1 = temp_v1_8 - temp_v0_29;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_8, temp_v0_29);
        }
        // If byte +0x90 is nonzero, the code stored at +0x1BC is 1.
        if (c.A0 != 0)
        {
            bus.WriteU32(c.S4 + 0xA4, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S4 + 0xA4, c.V1);
            }
            c.V0 = 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            bus.WriteU32(c.S4 + 0xA4, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S4 + 0xA4, c.V1);
            }
            c.V1 = bus.ReadU32(c.S4 + 0x80);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S4 + 0x80, c.V1);
            }
            // When byte +0x90 is zero, the code defaults to 0xE while the pointer at +0x80 is
            // null. Otherwise it is the byte that pointer addresses.
            c.V0 = 0xE;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != 0)
            {
                c.V0 = bus.ReadU8(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
            }
        }
        // Stores the chosen code, then reads it back and keeps its low 4 bits at +0x1C0. For
        // example, 0x3A gives 0xA, while 1 and 0xE are kept unchanged.
        bus.WriteU32(c.S4 + 0x1BC, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x1BC, c.V0);
        }
        c.V0 = bus.ReadU32(c.S4 + 0x1BC);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S4 + 0x1BC, c.V0);
        }
        uint temp_v0_30 = c.V0;
        c.V0 = c.V0 & 0xF;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, unchecked((ushort)15), c.V0, temp_v0_30);
        }
        bus.WriteU32(c.S4 + 0x1C0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S4 + 0x1C0, c.V0);
        }
        // Restores RA and S0..S6 from the slots written in the prologue, so the caller sees its
        // saved registers unchanged.
        c.RA = bus.ReadU32(c.SP + 0x74);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 0x74, c.RA);
        }
        c.S6 = bus.ReadU32(c.SP + 0x70);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(22, c.SP + 0x70, c.S6);
        }
        c.S5 = bus.ReadU32(c.SP + 0x6C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(21, c.SP + 0x6C, c.S5);
        }
        c.S4 = bus.ReadU32(c.SP + 0x68);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 0x68, c.S4);
        }
        c.S3 = bus.ReadU32(c.SP + 0x64);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 0x64, c.S3);
        }
        c.S2 = bus.ReadU32(c.SP + 0x60);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 0x60, c.S2);
        }
        c.S1 = bus.ReadU32(c.SP + 0x5C);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 0x5C, c.S1);
        }
        c.S0 = bus.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 0x58, c.S0);
        }
        uint temp_sp_3 = c.SP;
        // Releases the 0x78-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 0x78;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)120), c.SP, temp_sp_3);
        }
    }
}
