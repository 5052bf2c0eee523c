/*
 * Resolves a descriptor record to a bank number and an optional second value, and provides helpers
 * that find a bank's bit area and clear one bit in it. Each routine runs on an emulated MIPS CPU
 * context. Arguments arrive in A0–A2, results leave in V0, and callee-saved registers are spilled
 * to the emulated stack and reloaded before return. When Pgxp.CpuTracking is on, each register or
 * memory step is mirrored to PgxpCpu, using the MIPS register numbers involved (29 is SP, 31 is
 * RA). The public entry points run the _Orig body only when their hook slot is empty, and
 * ClearCycleBit reaches GetBankBits through that dispatch.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes A0 = descriptor, A1 = table of 32-bit words and A2 = output of two halfwords. The
        /// descriptor holds an id halfword at +0 and a byte at +2. The high nibble of that byte
        /// picks the lookup and the low nibble indexes the table. Returns V0 = 1 when the first
        /// output halfword ends non-negative, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_GetPhraseBank_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m; unchecked {
            // Opens a 40-byte frame. Offsets 16–32 hold the five saved registers that are reloaded
            // at the end.
            uint t = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-40), c.SP, t); }
            // S3 and S2 must be spilled before they are overwritten with the table and output
            // pointers, which have to survive the calls below.
            mem.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 5, c.S3); }
            mem.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 6, c.S2); }
            mem.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA); }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The id is read zero-extended. The selector byte is read from offset 2.
            c.A1 = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(5, c.A0, c.A1); }
            c.V1 = mem.ReadU8(c.A0 + 2u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3); }
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0); }
            // Both outputs start as 0xFFFF. A selector of 3 to 15 matches no branch, leaves both
            // at -1 and makes the function return 0.
            mem.WriteU16(c.S2 + 2u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S2 + 2u, c.V0); }
            mem.WriteU16(c.S2 + 0u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S2 + 0u, c.V0); }
            c.V0 = 0x1u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0); }
            uint bankByte = c.V1;
            // Splits the byte into selector and index, so 0x24 gives selector 2 and index 4.
            c.A0 = c.V1 >> 4;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(4, 3, 4, c.A0, bankByte); }
            // Selector 1 takes the bank number directly from the table entry, checked against a
            // global bank list.
            if (c.A0 == c.V0) {
            uint flags = c.V1;
            c.S1 = c.V1 & 15u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(17, 3, (ushort)15, c.S1, flags); }
            uint index = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 17, 2, c.V0, index); }
            uint offset = c.V0;
            uint table = c.S3;
            c.V0 = offset + table;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 19, c.V0, offset, table); }
            // The index is scaled by 4 to address a word, so index 4 reads the word at table + 16.
            c.S0 = mem.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.V0, c.S0); }
            // A negative entry skips the check and is stored as is, so -1 becomes 0xFFFF.
            if ((int)c.S0 < 0) {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0); }
            } else {
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0); }
            // Loads the bank list pointer from a fixed global. Entry S0 of that list points to a
            // bank whose first halfword must equal the descriptor id.
            c.V1 = mem.ReadU32(c.V0 - 31836u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.V0 - 31836u, c.V1); }
            uint bank = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 16, 2, c.V0, bank); }
            uint bankOffset = c.V0;
            uint bankTable = c.V1;
            c.V0 = bankOffset + bankTable;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, bankOffset, bankTable); }
            c.V0 = mem.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.V0, c.V0); }
            c.V1 = mem.ReadU16(c.V0 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.V0, c.V1); }
            uint id = c.A1;
            c.V0 = c.A1 & 0xffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 5, (ushort)0xffff, c.V0, id); }
            // A bank whose id does not match is rejected as -1.
            if (c.V1 != c.V0) {
            c.S0 = 0xffffffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16, c.S0); }
            }
            }
            // Only the low 16 bits of the bank number are stored.
            mem.WriteU16(c.S2 + 0u, (ushort)c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.S2 + 0u, c.S0); }
            } else {
            uint flags = c.V1;
            c.S1 = c.V1 & 15u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(17, 3, (ushort)15, c.S1, flags); }
            // Selector 0 looks the bank up by id alone and stores whatever iSPCH_FindBank returns
            // in V0.
            if (c.A0 == 0u) {
            c.V0 = 0x2u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0); }
            uint id = c.A1;
            c.A0 = c.A1 & 0xffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 5, (ushort)0xffff, c.A0, id); }
            // RA is loaded with this call's fixed return address so that a callee which saves and
            // restores RA sees the value the emulated code expects.
            c.RA = 0x80101290u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA); }
            iSPCH_FindBank(c, m);
            mem.WriteU16(c.S2 + 0u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S2 + 0u, c.V0); }
            } else {
            c.V0 = 0x2u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0); }
            // Selector 2 finds the bank by id, then validates the table entry against it before
            // storing the second output.
            if (c.A0 == c.V0) {
            uint id = c.A1;
            c.A0 = c.A1 & 0xffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(4, 5, (ushort)0xffff, c.A0, id); }
            c.RA = 0x801012E4u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA); }
            iSPCH_FindBank(c, m);
            // The bank is moved to S0 so it survives the bounds call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 2, c.S0); }
            uint index = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 17, 2, c.V0, index); }
            uint offset = c.V0;
            uint table = c.S3;
            c.S1 = offset + table;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 2, 19, c.S1, offset, table); }
            // iSPCH_TestSubBankBounds receives the bank in A0 and the whole table word in A1. A
            // nonzero V0 accepts the pair.
            c.A1 = mem.ReadU32(c.S1 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S1, c.A1); }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0); }
            c.RA = 0x801012FCu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA); }
            iSPCH_TestSubBankBounds(c, m);
            if (c.V0 != 0u) {
            // The second output is the first halfword of that same table entry, which S1 still
            // points at.
            c.V0 = mem.ReadU16(c.S1 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S1, c.V0); }
            mem.WriteU16(c.S2 + 2u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S2 + 2u, c.V0); }
            } else {
            // On rejection the bank becomes -1 and the second output keeps its preset 0xFFFF.
            c.S0 = 0xffffffffu;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16, c.S0); }
            }
            mem.WriteU16(c.S2 + 0u, (ushort)c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.S2 + 0u, c.S0); }
            }
            }
            }
            // Reloads the first output sign-extended, so 0xFFFF becomes -1 for the test below.
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S2, c.V0); }
            // Restores the saved registers in the caller's order before the frame is released.
            c.RA = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA); }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint result = c.V0;
            // Inverting and taking the top bit yields 1 for values of 0 or more. For 5, ~5 is
            // 0xFFFFFFFA, giving 1. For -1, ~-1 is 0, giving 0.
            c.V0 = ~(c.V0 | 0x0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(2, 0, 2, c.V0, 0x0u, result); }
            uint negated = c.V0;
            c.V0 = c.V0 >> 31;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 2, 31, c.V0, negated); }
            uint sp = c.SP;
            // Releases the 40-byte frame.
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)40, c.SP, sp); }
            }
        }

        /// <summary>
        /// A registered hook replaces the original body entirely. Only an empty slot 2314 falls
        /// back to iSPCH_GetBankBits_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2314)]
        public static void iSPCH_GetBankBits(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2314];
            if (hook == null) { iSPCH_GetBankBits_Orig(c, m); return; }
            hook(c, m);
        }
        /// <summary>
        /// Given a header in A0, returns V0 = A0 + 8 + count × (low nibble of byte 2 + 2), with the
        /// count taken from byte 3. For byte 2 = 0x23 and byte 3 = 10 the result is A0 + 58. It
        /// also leaves A0 = header + 8 and A1 = the product, and overwrites LO and HI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_GetBankBits_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m; unchecked {
            c.V0 = mem.ReadU8(c.A0 + 2u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2); }
            c.V1 = mem.ReadU8(c.A0 + 3u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3); }
            uint flags = c.V0;
            c.V0 = c.V0 & 15u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, (ushort)15, c.V0, flags); }
            uint count = c.V0;
            c.V0 = c.V0 + 2u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, (short)2, c.V0, count); }
            uint entries = c.V1;
            uint entrySize = c.V0;
            {
            // A signed 64-bit multiply like MULT. Both operands are at most 255 and 17, so the
            // whole product fits in LO and HI stays 0.
            long product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(3, 2, c.HI, c.LO, entries, entrySize, true); }
            }
            uint header = c.A0;
            c.A0 = c.A0 + 8u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, (short)8, c.A0, header); }
            c.A1 = c.LO;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Mflo(5, c.A1, c.LO); }
            uint bitsBase = c.A0;
            uint bitsOffset = c.A1;
            c.V0 = c.A0 + c.A1;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 5, c.V0, bitsBase, bitsOffset); }
            }
        }

        /// <summary>
        /// Slot 2315 dispatches the same way. A hook, when present, fully replaces
        /// iSPCH_ClearCycleBit_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2315)]
        public static void iSPCH_ClearCycleBit(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2315];
            if (hook == null) { iSPCH_ClearCycleBit_Orig(c, m); return; }
            hook(c, m);
        }
        /// <summary>
        /// Clears bit A1 in the bit area of the bank header in A0. A0 is never changed here, so it
        /// reaches iSPCH_GetBankBits unchanged. Byte n of the area lies at the returned address + 1
        /// + n.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSPCH_ClearCycleBit_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m; unchecked {
            uint t = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-32), c.SP, t); }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 5, c.V0); }
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24u, c.RA); }
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            {
            // Both branches spill S0. Only a negative index adds 7, so the arithmetic shift by 3
            // rounds toward zero like signed division by 8.
            if ((int)c.A1 < 0) {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            uint bitIndex = c.A1;
            c.V0 = c.A1 + 7u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 5, (short)7, c.V0, bitIndex); }
            } else {
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            }
            }
            uint rounded = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 3, c.V0, rounded); }
            uint byteIndex = c.V0;
            // The +1 steps over the byte just before the bit bytes.
            c.S1 = c.V0 + 1u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(17, 2, (short)1, c.S1, byteIndex); }
            uint byteNumber = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 3, c.V0, byteNumber); }
            uint bit = c.A1;
            uint byteBase = c.V0;
            // Gives the bit position inside the byte. For A1 = 13 this yields byte 1, shift 5, and
            // a mask of ~0x20 applied at offset 2.
            c.V0 = c.A1 - c.V0;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 5, 2, c.V0, bit, byteBase); }
            c.S0 = 0x1u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16, c.S0); }
            uint shift = c.V0;
            uint one = c.S0;
            c.S0 = c.S0 << ((int)shift & 31);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(16, 16, (int)shift & 31, c.S0, one); }
            uint zero = 0x0u;
            uint bitMask = c.S0;
            // Inverting turns the single-bit mask into one that keeps every other bit.
            c.S0 = ~(0x0u | c.S0);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(16, 0, 16, c.S0, zero, bitMask); }
            c.RA = 0x801013A0u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA); }
            // The mask and byte offset stay in S0 and S1 across the call. iSPCH_GetBankBits_Orig
            // changes only V0, V1, A0, A1, LO and HI.
            iSPCH_GetBankBits(c, m);
            uint bits = c.V0;
            uint byteOffset = c.S1;
            c.V0 = c.V0 + c.S1;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 17, c.V0, bits, byteOffset); }
            // Read-modify-write of one byte. Only the low byte of the mask takes effect.
            c.V1 = mem.ReadU8(c.V0 + 0u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3); }
            uint current = c.V1;
            uint mask = c.S0;
            c.V1 = c.V1 & c.S0;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 16, c.V1, current, mask); }
            mem.WriteU8(c.V0, (byte)c.V1);
            if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V0, c.V1); }
            // Reloads RA, S1 and S0 from the frame before it is released.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24u, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            uint sp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)32, c.SP, sp); }
            }
        }

        /// <summary>
        /// Slot 2316 dispatches the same way. An empty slot runs iSPCH_CheckBankBit_Orig, and a
        /// hook replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(2316)]
        public static void iSPCH_CheckBankBit(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            Action<CpuContext, IMemory> hook = __HookSlots[2316];
            if (hook == null) { iSPCH_CheckBankBit_Orig(c, m); return; }
            hook(c, m);
        }
    }
}
