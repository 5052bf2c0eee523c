/*
 * Implements the set-up, tear-down and two per-entry lookups of a list iterator object. It runs on
 * a MIPS-style register context, with arguments in A0–A3, the result in V0 and the stack in SP.
 * __16tListIteratorCarPcP11tCarManager_Orig chains to __13tListIteratorPsPc and then fills fields
 * at offsets 12–24. ___16tListIteratorCar_Orig stores the same address at offset 12 before
 * chaining to ___13tListIterator. The Value and TextValue bodies read the fields at offsets 4, 16,
 * 20 and 24. Every [HookSlot] method checks its __HookSlots entry first, and every register or
 * memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on.
 */
#define PGXP_ENABLED
#define PGXP_CPU_ENABLED

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    /// <summary>
    /// Register indices handed to PgxpCpu so the tracker can tell which register each mirrored step
    /// reads or writes; the numbers follow the standard MIPS numbering, so ZERO is 0, SP is 29 and
    /// RA is 31.
    /// </summary>
    file static class Reg { public const int ZERO = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, A3 = 7, T0 = 8, T1 = 9, T3 = 11, S0 = 16, S1 = 17, SP = 29, RA = 31; }
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __16tListIteratorCarPcP11tCarManager_Orig(CpuContext c, IMemory m)
        {PSMemory mem = (PSMemory)m;
        uint _pgxpTmp;
            // _pgxpTmp keeps a register's value from before an in-place update, because PgxpCpu
            // needs the old source value after the destination (here SP) has already been
            // overwritten.
            _pgxpTmp = c.SP;
            // Reserves a 32-byte frame; S0, S1 and RA are saved at offsets 16, 20 and 24 before
            // S0, S1 and the call overwrite them.
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, -32, c.SP, _pgxpTmp); }mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.S0, c.SP + 16, c.S0); }
            // The object pointer moves into S0 and the third argument into S1 because those two
            // registers are restored from the frame before return, while A0–A2 are reused for the
            // call.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.S0, Reg.A0, c.S0); }
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V0, Reg.A1, c.V0); }
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.S1, c.SP + 20, c.S1); }
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.S1, Reg.A2, c.S1); }
            // Argument shuffle for the base call: A0 stays the object, A1 becomes 0 and A2
            // receives the caller's second argument, so a call with (obj, p, q) reaches
            // __13tListIteratorPsPc as (obj, 0, p) while q waits in S1.
            c.A1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.A1, Reg.ZERO, c.A1); }
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.RA, c.SP + 24, c.RA); }
            c.A2 = c.V0;
            // RA is set to a fixed value before the call so any callee code that saves or reads RA
            // sees it; control itself comes back through the ordinary C# return.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.A2, Reg.V0, c.A2); }c.RA = 0x80017A3C;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Reg.RA, c.RA); }__13tListIteratorPsPc(c, m);
            // The object pointer is returned in V0 and also serves as the base for the field
            // stores below.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V0, Reg.S0, c.V0); }
            // 0x80010000 + 512 builds the address 0x80010200; it is stored at offset 12 after the
            // base call returns, so this value is what remains there.
            c.V1 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(Reg.V1, c.V1); }
            _pgxpTmp = c.V1;
            c.V1 = c.V1 + 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.V1, Reg.V1, (short)512, c.V1, _pgxpTmp); }mem.WriteU32(c.V0 + 12, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.V1, c.V0 + 12, c.V1); }
            // Fields left behind: offset 20 holds the caller's third argument, offset 16 holds 1
            // and offset 24 holds 0; TextValue reads all three and uses offset 24 as a table
            // index, so a freshly set-up object selects entry 0.
            c.V1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Reg.V1, c.V1); }
            mem.WriteU32(c.V0 + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.S1, c.V0 + 20, c.S1); }
            mem.WriteU32(c.V0 + 16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.V1, c.V0 + 16, c.V1); }
            mem.WriteU32(c.V0 + 24, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.ZERO, c.V0 + 24, 0); }
            // Reloads RA, S1 and S0 from the slots they were saved to, then releases the frame so
            // SP returns exactly to its entry value.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.RA, c.SP + 24, c.RA); }
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.S1, c.SP + 20, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.S0, c.SP + 16, c.S0); }
            _pgxpTmp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, (short)32, c.SP, _pgxpTmp); }
        }

        /// <summary>
        /// Hook slot 64.
        /// Tail-calls <see cref="___16tListIteratorCar_Orig"/> when no mod is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(64)]
        public static void ___16tListIteratorCar(CpuContext c, IMemory m)
        {
            // A bound handler replaces the body outright and receives the live context and memory;
            // the _Orig body runs only when the slot is null.
            var h = __HookSlots[64];
            if (h != null) { h(c, m); return; }
            ___16tListIteratorCar_Orig(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ___16tListIteratorCar_Orig(CpuContext c, IMemory m)
        {PSMemory mem = (PSMemory)m;
        uint _pgxpTmp;
            _pgxpTmp = c.SP;
            // 24-byte frame in which only RA is saved, at SP+16, because the chained call below
            // overwrites it.
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, -24, c.SP, _pgxpTmp); }
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(Reg.V0, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.V0, Reg.V0, (short)512, c.V0, _pgxpTmp); }mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.RA, c.SP + 16, c.RA); }
            // Writes 0x80010200 to offset 12 of the object in A0 before delegating;
            // ___13tListIterator then receives A0 and the other argument registers unchanged.
            mem.WriteU32(c.A0 + 12, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Reg.V0, c.A0 + 12, c.V0); }
            c.RA = 0x80017A88;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Reg.RA, c.RA); }___13tListIterator(c, m);
            // RA comes back from SP+16 and the frame is released.
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.RA, c.SP + 16, c.RA); }
            _pgxpTmp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, (short)24, c.SP, _pgxpTmp); }
        }

        /// <summary>
        /// Hook slot 65.
        /// Tail-calls <see cref="Value__16tListIteratorCar7tPlayer_Orig"/> when no mod is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(65)]
        public static void Value__16tListIteratorCar7tPlayer(CpuContext c, IMemory m)
        {
            var h = __HookSlots[65];
            if (h != null) { h(c, m); return; }
            Value__16tListIteratorCar7tPlayer_Orig(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Value__16tListIteratorCar7tPlayer_Orig(CpuContext c, IMemory m)
        {PSMemory mem = (PSMemory)m;
            // An index of -1 (0xFFFFFFFF) is treated as 0, and any other A1 is used unchanged;
            // this test sees the full 32-bit value, before the truncation below.
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Reg.V0, c.V0); }
            if ((uint)c.A1 == (uint)c.V0) {
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.ZERO, c.V1); }
            } else {
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.ZERO, c.V1); }
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.A1, c.V1); }
            }

            uint _pgxpTmp;
            _pgxpTmp = c.V1;
            // Shifting left then arithmetically right by 16 keeps only the low 16 bits as a signed
            // value: A1 = 0x00010003 gives 3, and A1 = 0xFFFF gives -1, which reads the byte just
            // before the buffer.
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V1, 16, c.V0, _pgxpTmp); }
            // Offset 4 of the object holds a buffer base pointer, and the result is the byte at
            // base + index.
            c.V1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V1, c.A0 + 4, c.V1); }
            _pgxpTmp = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(Reg.V0, Reg.V0, 16, c.V0, _pgxpTmp); }
            _pgxpTmp = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V1, Reg.V1, Reg.V0, c.V1, _pgxpTmp, c.V0); }
            // The byte is zero-extended into V0 (0–255) as the return value, and PGXP tracking for
            // V0 is invalidated rather than updated.
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.V0); }
            return;
        }

        /// <summary>
        /// Hook slot 66.
        /// Tail-calls <see cref="TextValue__16tListIteratorCar7tPlayer_Orig"/> when no mod is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(66)]
        public static void TextValue__16tListIteratorCar7tPlayer(CpuContext c, IMemory m)
        {
            var h = __HookSlots[66];
            if (h != null) { h(c, m); return; }
            TextValue__16tListIteratorCar7tPlayer_Orig(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TextValue__16tListIteratorCar7tPlayer_Orig(CpuContext c, IMemory m)
        {PSMemory mem = (PSMemory)m;
        uint _pgxpTmp;
            _pgxpTmp = c.SP;
            // 8-byte frame used only as scratch for a six-byte table; no registers are saved
            // because nothing is called.
            c.SP = c.SP - 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, -8, c.SP, _pgxpTmp); }
            // Copies six bytes from 0x80010178 (0x80010000 + 376) onto the stack: first a word
            // through a left/right pair, which accepts a source that is not 4-byte aligned, then a
            // halfword at +4. ReadWordLeft/Right merge into T0's prior value, which is why T0 is
            // passed in.
            c.V0 = 0x80010000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(Reg.V0, c.V0); }
            _pgxpTmp = c.V0;
            c.T3 = c.V0 + 376;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.T3, Reg.V0, (short)376, c.T3, _pgxpTmp); }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.T0); }
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.T0); }
            c.T1 = mem.ReadU16(c.T3 + 4);
            c.T1 = (uint)(short)c.T1;
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(Reg.T1, c.T3 + 4, c.T1); }
            // The word is written with a left/right pair at SP and the halfword at SP+4, leaving
            // three signed 16-bit entries at SP, SP+2 and SP+4.
            mem.WriteWordLeft(c.SP + 3, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 3, c.T0); }
            mem.WriteWordRight(c.SP, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP, c.T0); }
            mem.WriteU16(c.SP + 4, (ushort)c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(Reg.T1, c.SP + 4, c.T1); }
            // Same -1-to-0 mapping and 16-bit sign extension as Value; the index ends in A2 and is
            // reused below as a row number.
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Reg.V0, c.V0); }
            if ((uint)c.A1 == (uint)c.V0) {
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.ZERO, c.V1); }
            } else {
            c.V1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.ZERO, c.V1); }
            c.V1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Reg.V1, Reg.A1, c.V1); }
            }

            _pgxpTmp = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V1, 16, c.V0, _pgxpTmp); }
            c.A2 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(Reg.A2, Reg.V0, 16, c.A2, c.V0); }
            // V1 becomes the byte at base (offset 4) + index, the same value Value returns. A3
            // takes the pointer stored at offset 20, and A1 the first word it points to.
            c.V1 = mem.ReadU32(c.A0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V1, c.A0 + 4, c.V1); }
            c.A3 = mem.ReadU32(c.A0 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.A3, c.A0 + 20, c.A3); }
            _pgxpTmp = c.V1;
            c.V1 = c.V1 + c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V1, Reg.V1, Reg.A2, c.V1, _pgxpTmp, c.A2); }
            c.V1 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.V1); }
            c.A1 = mem.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.A1, c.A3, c.A1); }
            // An unsigned compare of the byte against that first word picks the path: smaller
            // bytes use the base address at A3+4, and larger or equal ones use rows inside the A3
            // structure itself.
            c.V0 = c.V1 < c.A1 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltu(Reg.V0, Reg.V1, Reg.A1, c.V0, c.V1, c.A1); }
            // Tests bit 0x20 of the word at offset 16; the 1 stored there during set-up has that
            // bit clear.
            if (c.V0 == 0) {
            c.V0 = mem.ReadU32(c.A0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V0, c.A0 + 16, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 & 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(Reg.V0, Reg.V0, (ushort)32, c.V0, _pgxpTmp); }
            if (c.V0 != 0) {
            // Offset 24 times 2 points A0 at one of the stacked halfwords; only values 0 to 2 land
            // inside the six copied bytes.
            c.V0 = mem.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V0, c.A0 + 24, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 1, c.V0, _pgxpTmp); }
            _pgxpTmp = c.SP;
            c.A0 = c.SP + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.A0, Reg.SP, Reg.V0, c.A0, _pgxpTmp, c.V0); }
            _pgxpTmp = c.V1;
            // Address = A3 + (byte - first word) * 4 + index * 128 + 264; for example byte 5,
            // first word 3 and index 2 give A3 + 8 + 256 + 264 = A3 + 528.
            c.V0 = c.V1 - c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Reg.V0, Reg.V1, Reg.A1, c.V0, _pgxpTmp, c.A1); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, _pgxpTmp); }
            c.V1 = c.A2 << 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V1, Reg.A2, 7, c.V1, c.A2); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, _pgxpTmp, c.V1); }
            _pgxpTmp = c.V0;
            c.V0 = c.A3 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.A3, Reg.V0, c.V0, c.A3, _pgxpTmp); }
            // V0 becomes the signed halfword from the stack table plus the signed byte at that
            // address, for example 10 + (-3) = 7.
            c.V1 = mem.ReadU16(c.A0);
            c.V1 = (uint)(short)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(Reg.V1, c.A0, c.V1); }
            c.V0 = mem.ReadU8(c.V0 + 264);
            c.V0 = (uint)(sbyte)c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V1, Reg.V0, c.V0, c.V1, _pgxpTmp); }
            } else {
            // Same as the flagged path but the byte sits 8 past the row instead of 264, so the
            // same example reads A3 + 272.
            c.V0 = mem.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V0, c.A0 + 24, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 1, c.V0, _pgxpTmp); }
            _pgxpTmp = c.SP;
            c.A0 = c.SP + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.A0, Reg.SP, Reg.V0, c.A0, _pgxpTmp, c.V0); }
            _pgxpTmp = c.V1;
            c.V0 = c.V1 - c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Reg.V0, Reg.V1, Reg.A1, c.V0, _pgxpTmp, c.A1); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, _pgxpTmp); }
            c.V1 = c.A2 << 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V1, Reg.A2, 7, c.V1, c.A2); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, _pgxpTmp, c.V1); }
            _pgxpTmp = c.V0;
            c.V0 = c.A3 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.A3, Reg.V0, c.V0, c.A3, _pgxpTmp); }
            c.V1 = mem.ReadU16(c.A0);
            c.V1 = (uint)(short)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(Reg.V1, c.A0, c.V1); }
            c.V0 = mem.ReadU8(c.V0 + 8);
            c.V0 = (uint)(sbyte)c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V1, Reg.V0, c.V0, c.V1, _pgxpTmp); }
            }
            } else {
            c.V0 = mem.ReadU32(c.A0 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V0, c.A0 + 24, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 1, c.V0, _pgxpTmp); }
            _pgxpTmp = c.SP;
            c.A0 = c.SP + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.A0, Reg.SP, Reg.V0, c.A0, _pgxpTmp, c.V0); }
            // Multiplies the byte b by 204 using shifts and adds: 3b, then 48b, summed to 51b,
            // then times 4; b = 2 gives 408.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V1, 1, c.V0, c.V1); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, _pgxpTmp, c.V1); }
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V1, Reg.V0, 4, c.V1, c.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, _pgxpTmp, c.V1); }
            // The word at A3 + 4 is a base address, and the signed byte at base + 204·b is added
            // to the chosen stacked halfword; the index in A2 plays no part on this path.
            c.V1 = mem.ReadU32(c.A3 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Reg.V1, c.A3 + 4, c.V1); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Reg.V0, Reg.V0, 2, c.V0, _pgxpTmp); }
            _pgxpTmp = c.V0;
            c.V0 = c.V0 + c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V0, Reg.V1, c.V0, _pgxpTmp, c.V1); }
            c.V1 = mem.ReadU16(c.A0);
            c.V1 = (uint)(short)c.V1;
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(Reg.V1, c.A0, c.V1); }
            c.V0 = mem.ReadU8(c.V0);
            c.V0 = (uint)(sbyte)c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Reg.V0); }
            _pgxpTmp = c.V0;
            c.V0 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Reg.V0, Reg.V1, Reg.V0, c.V0, c.V1, _pgxpTmp); }
            }
            // Releases the 8-byte scratch frame; the result stays in V0.
            _pgxpTmp = c.SP;
            c.SP = c.SP + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Reg.SP, Reg.SP, (short)8, c.SP, _pgxpTmp); }
        }

        /// <summary>
        /// Hook slot 67.
        /// Tail-calls <see cref="func_80017BE4_Orig"/> when no mod is bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(67)]
        public static void func_80017BE4(CpuContext c, IMemory m)
        {
            // Same dispatch as the other slots: a non-null handler runs in place of
            // func_80017BE4_Orig and the method returns straight after it.
            var h = __HookSlots[67];
            if (h != null) { h(c, m); return; }
            func_80017BE4_Orig(c, m);
            return;
        }
    }
}
