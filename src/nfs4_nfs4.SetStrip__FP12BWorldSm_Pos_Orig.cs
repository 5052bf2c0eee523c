/*
 * Three routines work on one position record addressed by A0, with CPU registers held in c and
 * guest memory reached through m. BWorld_SetSimSlice stores a slot byte at +117 and a data pointer
 * at +128. SetStrip reads those two fields, walks a list of variable-length entries, and leaves a
 * cursor at +124 and an offset within the entry at +2. GetFirstStmQuadPts calls SetStrip, then
 * reads +124 and +2 to copy four points from the array in A1 into the record at +56. The public
 * entry points let a hook in __HookSlots replace the body; otherwise they run the _Orig version.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Positions a cursor on one entry of a strip list and records an offset within that entry.
        /// It relies on +117 and +128 already being set, as BWorld_SetSimSlice_Orig does. Each pair
        /// of statements mirrors one guest instruction, and each Pgxp call repeats that step for
        /// the precision tracker using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 =
        /// A2). Byte loads only invalidate the tracked register, because there is no coordinate
        /// value to follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetStrip__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The slot byte at +117 selects a 112-byte record in a global table.
            c.V1 = mem.ReadU8((uint)(c.A0 + 117u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            uint __v0_0 = c.V1;
            // The shift and subtract give k*7, and the later shift by 4 makes k*112. For example,
            // k = 3 gives 21, then 336 bytes into the table.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __v0_0);
            uint __v0_1 = c.V0;
            uint __v1_0 = c.V1;
            c.V0 = __v0_1 - __v1_0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __v0_1, __v1_0);
            // The LUI value minus 6244 forms the address of a global word that holds the table
            // base.
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1 - 6244u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
            uint __v0_2 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __v0_2);
            uint __v0_3 = c.V0;
            uint __v1_1 = c.V1;
            c.V0 = __v0_3 + __v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_3, __v1_1);
            // +128 points at a count byte, and each entry it counts is skipped below.
            c.V1 = mem.ReadU32((uint)(c.A0 + 128u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 128u, c.V1);
            // The word at record+56 is the list start; the first entry follows a 4-byte header,
            // hence the +4 before storing.
            c.V0 = mem.ReadU32((uint)(c.V0 + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 56u, c.V0);
            c.A2 = mem.ReadU8((uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            uint __v0_4 = c.V0;
            c.V0 = c.V0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __v0_4);
            mem.WriteU32((uint)(c.A0 + 124u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 124u, c.V0);
            // With a zero count, the cursor stays on the first entry and the loop never runs.
            if (c.A2 != 0)
            {
                do
                {
                    // Interrupts are polled once per pass so they are serviced while the scan
                    // runs.
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32((uint)(c.A0 + 124u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 124u, c.V0);
                    // Each entry is a 4-byte header plus L halfwords, where L is the byte at
                    // offset 2. The cursor therefore moves by L*2+4. For example, L = 3 moves it
                    // 10 bytes.
                    c.V1 = mem.ReadU8((uint)(c.V0 + 2u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint __v0_5 = c.A1;
                    c.A1 = c.A1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, __v0_5);
                    uint __v0_6 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, __v0_6);
                    uint __v0_7 = c.V1;
                    c.V1 = c.V1 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, __v0_7);
                    uint __v0_8 = c.V0;
                    uint __v1_2 = c.V1;
                    c.V0 = __v0_8 + __v1_2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_8, __v1_2);
                    mem.WriteU32((uint)(c.A0 + 124u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 124u, c.V0);
                    uint __v0_9 = c.A1;
                    uint __v1_3 = c.A2;
                    // The comparison is signed. The loop stops once A1 reaches the count, so
                    // exactly that many entries are skipped.
                    c.V0 = ((int)__v0_9 < (int)__v1_3) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 6, c.V0, __v0_9, __v1_3);
                } while (c.V0 != 0);
            }
            c.V0 = mem.ReadU32((uint)(c.A0 + 124u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 124u, c.V0);
            // The signed byte at +116 is the target position, counted in halfwords across the
            // following entries.
            c.A1 = (uint)(sbyte)mem.ReadU8((uint)(c.A0 + 116u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.V1 = mem.ReadU8((uint)(c.V0 + 2u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __v0_10 = c.A1;
            uint __v1_4 = c.V1;
            c.V0 = ((int)__v0_10 < (int)__v1_4) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __v0_10, __v1_4);
            // If the target is already below the current entry's length, the cursor stays put and
            // the target itself becomes the offset.
            if (c.V0 == 0)
            {
                uint __v0_11 = c.A1;
                uint __v1_5 = c.V1;
                c.A1 = __v0_11 - __v1_5;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __v0_11, __v1_5);
                // This subtracts each entry's length until the remainder fits. For example, a
                // target of 7 with lengths 3 and 5 leaves 4 on the second entry.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    uint __v0_12 = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, __v0_12);
                    c.V1 = mem.ReadU32((uint)(c.A0 + 124u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 124u, c.V1);
                    uint __v0_13 = c.V0;
                    c.V0 = c.V0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, __v0_13);
                    uint __v0_14 = c.V1;
                    uint __v1_6 = c.V0;
                    c.V1 = __v0_14 + __v1_6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __v0_14, __v1_6);
                    mem.WriteU32((uint)(c.A0 + 124u), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 124u, c.V1);
                    c.V1 = mem.ReadU8((uint)(c.V1 + 2u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint __v0_15 = c.A1;
                    uint __v1_7 = c.V1;
                    c.V0 = ((int)__v0_15 < (int)__v1_7) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, __v0_15, __v1_7);
                    if (c.V0 != 0)
                    {
                        break;
                    }
                    uint __v0_16 = c.A1;
                    uint __v1_8 = c.V1;
                    c.A1 = __v0_16 - __v1_8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __v0_16, __v1_8);
                }
                // The subtraction and addition of V1 cancel, so A1 leaves this block holding the
                // remainder found by the loop.
                uint __v0_17 = c.A1;
                uint __v1_9 = c.V1;
                c.A1 = __v0_17 - __v1_9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 3, c.A1, __v0_17, __v1_9);
                uint __v0_18 = c.A1;
                uint __v1_10 = c.V1;
                c.A1 = __v0_18 + __v1_10;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, __v0_18, __v1_10);
            }
            // Only the low 16 bits of the offset are stored, and GetFirstStmQuadPts_Orig reads
            // them back as a signed halfword.
            mem.WriteU16((uint)(c.A0 + 2u), (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.A0 + 2u, c.A1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(612)]
        public static void GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16(CpuContext c, IMemory m)
        {
            // A registered hook replaces the whole body, and the _Orig version runs only when slot
            // 612 is empty.
            ref var hook = ref __HookSlots[612];
            if (hook != null) { hook(c, m); return; }
            GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetFirstStmQuadPts__FP12BWorldSm_PosP8CCOORD16_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The 32-byte frame saves S0, S1 and RA, because the call below may overwrite them.
            // They are restored in reverse before SP is released.
            uint __v0_0 = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __v0_0);
            mem.WriteU32((uint)(c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32((uint)(c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            mem.WriteU32((uint)(c.SP + 24u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // RA is set to the guest return address for the call, so a callee that saves or reads
            // RA sees a consistent value.
            c.RA = 0x8007F9D8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetStrip__FP12BWorldSm_Pos(c, m);
            uint __v0_1 = c.S0;
            c.A0 = c.S0 + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)56, c.A0, __v0_1);
            // SetStrip__FP12BWorldSm_Pos_Orig writes the cursor at +124 and the offset at +2 read
            // here.
            c.V1 = mem.ReadU32((uint)(c.S0 + 124u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
            c.A1 = (uint)(short)mem.ReadU16((uint)(c.S0 + 2u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 2u, c.A1);
            // The entry's first two header bytes are base indices into the 8-byte elements of the
            // array passed in A1. The offset from +2 is added to each index.
            c.V0 = mem.ReadU8((uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU8((uint)(c.V1 + 1u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint __v0_2 = c.V0;
            uint __v1_0 = c.A1;
            // Element i lies at S1 + i*8. For example, b0 = 10 and offset 2 give element 12, which
            // is 96 bytes in; +8 reaches element 13.
            c.V0 = __v0_2 + __v1_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __v0_2, __v1_0);
            uint __v0_3 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, __v0_3);
            uint __v0_4 = c.V0;
            uint __v1_1 = c.S1;
            c.V0 = __v0_4 + __v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, __v0_4, __v1_1);
            uint __v0_5 = c.V1;
            uint __v1_2 = c.A1;
            c.V1 = __v0_5 + __v1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, __v0_5, __v1_2);
            // Only the halfwords at +0 and +4 of each source element are copied, to the same
            // offsets in each 8-byte destination slot. The other bytes of each slot are left
            // unchanged.
            c.A2 = mem.ReadU16((uint)(c.V0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0 + 8u, c.A2);
            c.A3 = mem.ReadU16((uint)(c.V0 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 12u, c.A3);
            uint __v0_6 = c.V1;
            c.V1 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, __v0_6);
            // Slot order from +56 is: element b1+offset+1, element b0+offset+1, element b0+offset,
            // then element b1+offset.
            mem.WriteU16((uint)(c.A0 + 8u), (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 8u, c.A2);
            mem.WriteU16((uint)(c.A0 + 12u), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 12u, c.A3);
            c.A2 = mem.ReadU16((uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V0, c.A2);
            c.A3 = mem.ReadU16((uint)(c.V0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 4u, c.A3);
            uint __v0_7 = c.V1;
            uint __v1_3 = c.S1;
            c.V1 = __v0_7 + __v1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, __v0_7, __v1_3);
            mem.WriteU16((uint)(c.A0 + 16u), (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 16u, c.A2);
            mem.WriteU16((uint)(c.A0 + 20u), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 20u, c.A3);
            c.A2 = mem.ReadU16((uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1, c.A2);
            c.A3 = mem.ReadU16((uint)(c.V1 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 4u, c.A3);
            mem.WriteU16((uint)(c.A0 + 24u), (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 24u, c.A2);
            mem.WriteU16((uint)(c.A0 + 28u), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 28u, c.A3);
            c.A2 = mem.ReadU16((uint)(c.V1 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 8u, c.A2);
            c.A3 = mem.ReadU16((uint)(c.V1 + 12u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 12u, c.A3);
            mem.WriteU16((uint)(c.S0 + 56u), (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.S0 + 56u, c.A2);
            mem.WriteU16((uint)(c.A0 + 4u), (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.A0 + 4u, c.A3);
            c.RA = mem.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint __v0_8 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __v0_8);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(613)]
        public static void BWorld_SetSimSlice__FP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            ref var hook = ref __HookSlots[613];
            if (hook != null) { hook(c, m); return; }
            BWorld_SetSimSlice__FP12BWorldSm_Pos_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BWorld_SetSimSlice__FP12BWorldSm_Pos_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The signed halfword at +0 indexes 32-byte entries in a table whose base is the word
            // at GP+632. That entry's byte at +28 becomes the slot stored at +117.
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0, c.V0);
            c.V1 = mem.ReadU32((uint)(c.GP + 632u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 632u, c.V1);
            uint __v0_0 = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __v0_0);
            uint __v0_1 = c.V0;
            uint __v1_0 = c.V1;
            c.V0 = __v0_1 + __v1_0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_1, __v1_0);
            c.V0 = mem.ReadU8((uint)(c.V0 + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            mem.WriteU8((uint)(c.A0 + 117u), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 117u), c.V0);
            uint __v0_2 = c.V0;
            c.V1 = c.V0 & 0xffu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0xff, c.V1, __v0_2);
            uint __v0_3 = c.V1;
            // This repeats SetStrip's k*112 indexing into the same global table, so both methods
            // address the same record.
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, __v0_3);
            uint __v0_4 = c.V0;
            uint __v1_1 = c.V1;
            c.V0 = __v0_4 - __v1_1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __v0_4, __v1_1);
            c.V1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mem.ReadU32((uint)(c.V1 - 6244u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 6244u, c.V1);
            uint __v0_5 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __v0_5);
            uint __v0_6 = c.V0;
            uint __v1_2 = c.V1;
            c.V0 = __v0_6 + __v1_2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_6, __v1_2);
            // The stored pointer is word(record+72) + 4 + 5*(h − halfword(record+104)). For
            // example, h = 20 and 16 give 4 + 20, which is 24 bytes past the word at +72.
            c.A1 = mem.ReadU32((uint)(c.V0 + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 72u, c.A1);
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0, c.V1);
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.V0 + 104u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 104u, c.V0);
            uint __v0_7 = c.A1;
            c.A1 = c.A1 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, __v0_7);
            uint __v0_8 = c.V1;
            uint __v1_3 = c.V0;
            c.V1 = __v0_8 - __v1_3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __v0_8, __v1_3);
            uint __v0_9 = c.V1;
            // Shifting by 2 and adding the value back multiplies the difference by 5, so each step
            // in h advances 5 bytes.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __v0_9);
            uint __v0_10 = c.V0;
            uint __v1_4 = c.V1;
            c.V0 = __v0_10 + __v1_4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __v0_10, __v1_4);
            uint __v0_11 = c.A1;
            uint __v1_5 = c.V0;
            c.A1 = __v0_11 + __v1_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __v0_11, __v1_5);
            // This +128 pointer is where SetStrip_Orig reads its entry count byte.
            mem.WriteU32((uint)(c.A0 + 128u), c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 128u, c.A1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(614)]
        public static void BworldSm_UpdateSimQuad__FP12BWorldSm_Pos(CpuContext c, IMemory m)
        {
            // A hook registered in slot 614 takes over entirely; otherwise control passes to the
            // _Orig body.
            ref var hook = ref __HookSlots[614];
            if (hook != null) { hook(c, m); return; }
            BworldSm_UpdateSimQuad__FP12BWorldSm_Pos_Orig(c, m);
        }

    }
}
