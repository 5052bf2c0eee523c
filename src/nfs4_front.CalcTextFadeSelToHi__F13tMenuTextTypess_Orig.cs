/*
 * Both routines are translated guest code that works only through CpuContext registers and the
 * PSMemory view. Arguments arrive in A0–A3, plus two caller stack words for the on/off routine,
 * and results come back in V0 or are written through pointers. Each routine scales A0 by 6 to
 * reach a 6-byte record in one table, takes byte indices from that record and maps each index
 * through a second table of 32-bit words. Those words are fed to CalcFadeVal__Fiii and
 * CalcFadeVal__Fiiii. Each routine opens a stack frame, saves the S registers and RA it uses, and
 * restores them and SP before returning, so SP must point at usable guest stack on entry. When
 * Pgxp.CpuTracking is on, register and memory steps are mirrored to PgxpCpu by guest register
 * number so its shadow state stays in step with the registers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Computes a fade value from two table-selected words and the sign-extended low halves of
        /// A1 and A2, and leaves the result of the second CalcFadeVal__Fiii call in V0. The record
        /// bytes at offsets 4 and 5 choose the first two arguments of the first call. That call's
        /// result, then 0, then the low half of the original A2 feed the second call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcTextFadeSelToHi__F13tMenuTextTypess_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass a
            // PSMemory instance; every load and store below goes through b.
            PSMemory b = (PSMemory)((object)m);
            uint s = c.SP;
            // Opens a 24-byte frame: S0 is saved at SP+16 and RA at SP+20, and both are reloaded
            // before SP is raised by the same 24.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, s);
            }

            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // The original A2 is parked in S0 because A2 is reused for the first call's third
            // argument and S0 keeps its value across the call; it is needed only for the second
            // call.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 6, c.S0);
            }

            // A3 and A2 receive the same upper constant. A2 plus 6816 becomes the base of the
            // 6-byte record table, and A3 plus 6992 becomes the base of the word table.
            c.A3 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            c.A2 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(6, c.A2);
            }

            uint i = c.A2;
            c.A2 = c.A2 + 6816u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, unchecked((short)6816), c.A2, i);
            }

            uint i2 = c.A0;
            // These steps form 6*A0 without a multiply: (A0<<1)+A0, then <<1. For A0 = 3 this
            // gives 6, then 9, then 18, so the record starts 18 bytes past the record base.
            c.V0 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 4, 1, c.V0, i2);
            }

            uint i3 = c.V0;
            uint i4 = c.A0;
            c.V0 = i3 + i4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, i3, i4);
            }

            uint i5 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, i5);
            }

            uint i6 = c.V0;
            uint i7 = c.A2;
            // V1 and V0 end up pointing at the same record; V1 is used for the byte at offset 4
            // and V0 for the byte at offset 5.
            c.V1 = i6 + i7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 2, 6, c.V1, i6, i7);
            }

            uint i8 = c.A3;
            c.A3 = c.A3 + 6992u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)6992), c.A3, i8);
            }

            uint i9 = c.V0;
            uint num = c.A2;
            c.V0 = i9 + num;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 6, c.V0, i9, num);
            }

            uint i10 = c.A1;
            // Starts sign-extending the low 16 bits of A1, and the arithmetic right shift follows
            // the loads. Upper bits are dropped: 0x0001FFFF becomes 0xFFFF0000 here and -1 after
            // the shift.
            c.A2 = c.A1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(6, 5, 16, c.A2, i10);
            }

            // RA is saved because the two calls below overwrite it with their own return values.
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            }

            // Each record byte is an index into the word table, scaled by 4, so index 7 selects
            // the word 28 bytes past the word base. A byte tops out at 255, so the offset is at
            // most 1020.
            c.V1 = b.ReadU8(c.V1 + 4u);
            if (Pgxp.CpuTracking)
            {
                // For byte loads the tracker is told to drop the destination register's shadow
                // value instead of tracking a loaded one.
                PgxpCpu.Invalidate(3);
            }

            c.V0 = b.ReadU8(c.V0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint i11 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 2, c.V1, i11);
            }

            uint i12 = c.V1;
            uint i13 = c.A3;
            c.V1 = i12 + i13;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 7, c.V1, i12, i13);
            }

            uint i14 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, i14);
            }

            uint i15 = c.V0;
            uint i16 = c.A3;
            c.V0 = i15 + i16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, i15, i16);
            }

            // The two words selected by bytes 4 and 5 become A0 and A1 of the first call.
            c.A0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V1, c.A0);
            }

            c.A1 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.V0, c.A1);
            }

            uint i17 = c.A2;
            c.A2 = (uint)((int)c.A2 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 6, 16, c.A2, i17);
            }

            // RA gets the guest return-address value a jump-and-link here would set. Control still
            // comes back through the C# call, so the value matters only to code that reads or
            // saves RA.
            c.RA = 2147794576u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // First call: A0 is the word for byte 4, A1 the word for byte 5, and A2 the
            // sign-extended low half of the original A1. Its V0 result becomes A0 of the second
            // call.
            CalcFadeVal__Fiii(c, m);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 2, c.A0);
            }

            c.A1 = 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }

            uint i18 = c.S0;
            // Sign-extends the low half of the saved original A2 into A2: 0x00008000 becomes
            // 0x80000000, then 0xFFFF8000 (-32768).
            c.S0 = c.S0 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 16, 16, c.S0, i18);
            }

            uint i19 = c.S0;
            c.A2 = (uint)((int)c.S0 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(6, 16, 16, c.A2, i19);
            }

            c.RA = 2147794596u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Second call; the epilogue leaves V0 alone, so this result is what the routine hands
            // back.
            CalcFadeVal__Fiii(c, m);
            // Reloads RA and S0 from the frame and frees the 24 bytes; the slots at SP+16 and
            // SP+20 must still hold the values saved on entry.
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            }

            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint i20 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, i20);
            }

            return;
        }

        /// <summary>
        /// Dispatches through hook slot 840. When the slot holds a delegate, that delegate runs
        /// with the same context and memory and the translated routine is skipped; when it is null,
        /// CalcOnOffFade__F13tMenuTextTypesssRiT4_Orig runs. The slot is read on each call, so a
        /// change takes effect on the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(840)]
        public static void CalcOnOffFade__F13tMenuTextTypesssRiT4(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> cb = __HookSlots[840];
            if (cb != null) {
                cb(c, m);
                return;
            }

            CalcOnOffFade__F13tMenuTextTypesssRiT4_Orig(c, m);
        }

        /// <summary>
        /// Computes two fade values and writes them through two addresses taken from the caller's
        /// stack words at entry SP+16 and SP+20. Record bytes at offsets 4, 5 and 3 select words
        /// W4, W5 and W3. Four CalcFadeVal__Fiii calls combine pairs of these with the low half of
        /// A1, and two CalcFadeVal__Fiiii calls combine those results with the low halves of A2 and
        /// A3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalcOnOffFade__F13tMenuTextTypesssRiT4_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)((object)m);
            uint s = c.SP;
            // Opens a 56-byte frame. The saved slots are S0 +16, S1 +20, S2 +24, S3 +28, S4 +32,
            // S5 +36, S6 +40, S7 +44, FP +48 and RA +52, and the epilogue reloads each one from
            // the same slot.
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, s);
            }

            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            }

            // A2 and A3 are kept in S3 and S4 until the two final calls, because every earlier
            // call reuses the argument registers.
            c.S3 = c.A2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 6, c.S3);
            }

            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            }

            c.S4 = c.A3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(20, 7, c.S4);
            }

            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }

            uint i = c.A1;
            // S1 holds the sign-extended low half of A1 (0x0000FFFF becomes -1) and is the third
            // argument of all four CalcFadeVal__Fiii calls.
            c.S1 = c.A1 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(17, 5, 16, c.S1, i);
            }

            uint i2 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(17, 17, 16, c.S1, i2);
            }

            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }

            // These are the same two bases CalcTextFadeSelToHi uses: A3 becomes the word-table
            // base (plus 6992) and A1 the record-table base (plus 6816).
            c.A3 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(7, c.A3);
            }

            uint i3 = c.A3;
            c.A3 = c.A3 + 6992u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, unchecked((short)6992), c.A3, i3);
            }

            c.A1 = 2147811328u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }

            uint i4 = c.A1;
            c.A1 = c.A1 + 6816u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)6816), c.A1, i4);
            }

            uint i5 = c.A0;
            // Forms 6*A0 again: for A0 = 2 the steps give 4, then 6, then 12. V0, A0 and V1 all
            // end up at the same record, one for each byte read (offsets 4, 5 and 3).
            c.V1 = c.A0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 4, 1, c.V1, i5);
            }

            uint i6 = c.V1;
            uint i7 = c.A0;
            c.V1 = i6 + i7;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 4, c.V1, i6, i7);
            }

            uint i8 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 1, c.V1, i8);
            }

            uint i9 = c.V1;
            uint i10 = c.A1;
            c.V0 = i9 + i10;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 3, 5, c.V0, i9, i10);
            }

            uint i11 = c.V1;
            uint i12 = c.A1;
            c.A0 = i11 + i12;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 3, 5, c.A0, i11, i12);
            }

            uint i13 = c.V1;
            uint i14 = c.A1;
            c.V1 = i13 + i14;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, i13, i14);
            }

            // The remaining S registers, FP and RA are saved now, before any of them is
            // overwritten below.
            b.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 52u, c.RA);
            }

            b.WriteU32(c.SP + 48u, c.FP);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(30, c.SP + 48u, c.FP);
            }

            b.WriteU32(c.SP + 44u, c.S7);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(23, c.SP + 44u, c.S7);
            }

            b.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            }

            b.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            }

            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }

            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }

            // The byte at offset 4 is scaled by 4 and added to the word-table base to load W4 into
            // S0.
            c.V0 = b.ReadU8(c.V0 + 4u);
            if (Pgxp.CpuTracking)
            {
                // As with every byte load here, the tracker drops the register's shadow value
                // instead of following memory.
                PgxpCpu.Invalidate(2);
            }

            // SP+72 and SP+76 lie past the 56-byte frame, at the caller's SP+16 and SP+20. They
            // hold the two destination addresses, kept in S7 and FP so they survive the calls.
            c.S7 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 72u, c.S7);
            }

            c.FP = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 76u, c.FP);
            }

            uint i15 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, i15);
            }

            uint i16 = c.V0;
            uint i17 = c.A3;
            c.V0 = i16 + i17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, i16, i17);
            }

            c.S0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.V0, c.S0);
            }

            // The byte at offset 5 selects W5, loaded into S2, while A0 is set to W4 for the first
            // call.
            c.V0 = b.ReadU8(c.A0 + 5u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            uint i18 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, i18);
            }

            uint i19 = c.V0;
            uint i20 = c.A3;
            c.V0 = i19 + i20;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, i19, i20);
            }

            c.S2 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.V0, c.S2);
            }

            // The byte at offset 3 selects W3, which is kept in S5.
            c.V0 = b.ReadU8(c.V1 + 3u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }

            uint i21 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, i21);
            }

            uint i22 = c.V0;
            uint i23 = c.A3;
            c.V0 = i22 + i23;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, i22, i23);
            }

            c.S5 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.V0, c.S5);
            }

            c.A1 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 18, c.A1);
            }

            c.RA = 2147794788u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // First call (W4, W5, low A1). W5 is copied into A0 for the next call before S2 is
            // overwritten with this result, R1.
            CalcFadeVal__Fiii(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 18, c.A0);
            }

            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }

            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }

            c.S2 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 2, c.S2);
            }

            c.RA = 2147794808u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Second call (W5, W4, low A1); its result, R2, is kept in S6.
            CalcFadeVal__Fiii(c, m);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }

            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }

            c.S6 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(22, 2, c.S6);
            }

            c.A0 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 21, c.A0);
            }

            c.RA = 2147794828u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Third call (W3, W4, low A1). W4 is copied into A0 for the fourth call before S0 is
            // overwritten with this result, R3.
            CalcFadeVal__Fiii(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 21, c.A1);
            }

            c.A2 = c.S1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 17, c.A2);
            }

            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            c.RA = 2147794848u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Fourth call (W4, W3, low A1) gives R4. The saved A2 and A3 are then sign-extended
            // the same way as A1 and passed with R3 and R1.
            CalcFadeVal__Fiii(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A1 = c.S2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 18, c.A1);
            }

            uint i24 = c.S3;
            c.S3 = c.S3 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(19, 19, 16, c.S3, i24);
            }

            uint i25 = c.S3;
            c.S3 = (uint)((int)c.S3 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(19, 19, 16, c.S3, i25);
            }

            c.A2 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 19, c.A2);
            }

            uint i26 = c.S4;
            c.S4 = c.S4 << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(20, 20, 16, c.S4, i26);
            }

            uint i27 = c.S4;
            c.S4 = (uint)((int)c.S4 >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(20, 20, 16, c.S4, i27);
            }

            c.A3 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 20, c.A3);
            }

            // R4 moves into S0 so it survives the four-argument call.
            c.S0 = c.V0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }

            c.RA = 2147794888u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Calls CalcFadeVal__Fiiii(R3, R1, low A2, low A3). The moves that load the next
            // call's arguments leave V0 alone, so this result is still in V0 when it is stored.
            CalcFadeVal__Fiiii(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }

            c.A1 = c.S6;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 22, c.A1);
            }

            c.A2 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 19, c.A2);
            }

            c.A3 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(7, 20, c.A3);
            }

            // Stores the first four-argument result as a 32-bit word at the address from the
            // caller's SP+16 word.
            b.WriteU32(c.S7, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S7, c.V0);
            }

            c.RA = 2147794912u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }

            // Calls CalcFadeVal__Fiiii(R4, R2, low A2, low A3) and stores its result at the
            // address from the caller's SP+20 word; V0 still holds this value on return.
            CalcFadeVal__Fiiii(c, m);
            b.WriteU32(c.FP, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.FP, c.V0);
            }

            // Reloads S0–S7, FP and RA from their frame slots and frees the 56 bytes, so the
            // caller gets back the values these registers held on entry.
            c.RA = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 52u, c.RA);
            }

            c.FP = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(30, c.SP + 48u, c.FP);
            }

            c.S7 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(23, c.SP + 44u, c.S7);
            }

            c.S6 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            }

            c.S5 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            }

            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            }

            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            }

            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            }

            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            }

            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            }

            uint i28 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, i28);
            }

            return;
        }
    }
}
