/*
 * Guest routines here share one CpuContext register set and PSMemory, taking arguments in A0–A3
 * and returning in V0. iSNDpatchtohdr_Orig calls SNDattributessetdef to fill a 12-byte attribute
 * block with defaults, writes a fixed 4-byte header and zeroes an output word. It then walks
 * tag/value pairs from a source buffer through iSNDgettag and stores each recognized tag's value
 * into one of those three outputs. memcmp_Orig compares two byte ranges and returns the difference
 * of the first mismatching pair. The public entry points check __HookSlots first, so a registered
 * replacement runs instead of the _Orig body, and every register or memory write is mirrored into
 * PgxpCpu when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;


namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SNDattributessetdef_Orig(CpuContext c, IMemory m)
        {
            // Fills the block at A0 with defaults, 12 bytes in all: word 0xFFFFFFFF at offset 0,
            // halfword 0 at 4, byte 0 at 6, 0x7F at 7, 0x40 at 8 and zero bytes at 9 to 11. A0 is
            // left unchanged, and V0 ends as 0.
            PSMemory mem = (PSMemory)m;
            c.V0 = 0xFFFFFFFF;
            // PGXP calls take guest register numbers (2 is V0, 4 to 7 are A0 to A3, 16 to 19 are
            // S0 to S3, 29 is SP, 31 is RA). Each call follows its write so the tracked shadow
            // matches the value just stored.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
            c.V0 = 0x7F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 7U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7U, c.V0);
            c.V0 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.A0 + 8U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8U, c.V0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            // V0 was just cleared, so the remaining stores write literal zeros, and their PGXP
            // mirrors name register 0 as the source.
            mem.WriteU8(c.A0 + 6U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6U, 0);
            mem.WriteU16(c.A0 + 4U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 4U, 0);
            mem.WriteU8(c.A0 + 9U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 9U, 0);
            mem.WriteU8(c.A0 + 10U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 10U, 0);
            mem.WriteU8(c.A0 + 11U, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11U, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2371)]
        public static void iSNDpatchtohdr(CpuContext c, IMemory m)
        {
            // A non-null entry at index 2371 replaces the body completely, and the original is not
            // called afterwards.
            Action<CpuContext, IMemory> slot = __HookSlots[2371];
            if (slot != null) { slot(c, m); return; }
            iSNDpatchtohdr_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpatchtohdr_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 0x38-byte frame holds S0 to S3 and RA at SP+0x20 to SP+0x30. SP+0x10 holds the
            // parse cursor, and SP+0x14, SP+0x18 and SP+0x1C are the three output slots for
            // iSNDgettag.
            uint prevSp = c.SP;
            c.SP = c.SP - 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x38), c.SP, prevSp);
            mem.WriteU32(c.SP + 0x20U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x20U, c.S0);
            // The arguments move into saved registers because A0 to A3 are reloaded for every call
            // below: S0 is the source buffer, S2 the 4-byte header, S1 the attribute block and S3
            // the word output.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 0x28U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x28U, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 0x24U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x24U, c.S1);
            c.S1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
            mem.WriteU32(c.SP + 0x2CU, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x2CU, c.S3);
            c.S3 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
            mem.WriteU32(c.SP + 0x30U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x30U, c.RA);
            // The attribute block (third argument) gets its defaults before parsing, so any field
            // whose tag is absent from the source keeps its default.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x80103FB0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SNDattributessetdef(c, m);
            // This first cursor value is always overwritten at the store after the branch below.
            mem.WriteU32(c.SP + 0x10U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10U, c.S0);
            // Bit 1 (mask 2) of the source's byte 3 chooses where the tags begin: set gives S0+8,
            // clear gives S0+4. For a source at 0x1000, byte 3 = 0x02 gives a cursor of 0x1008,
            // and 0x01 gives 0x1004.
            c.V0 = mem.ReadU8(c.S0 + 3U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint prevV0 = c.V0;
            c.V0 = c.V0 & 2;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, prevV0);
            uint prevS0;
            if (c.V0 != 0)
            {
                prevS0 = c.S0;
                c.V0 = c.S0 + 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 8, c.V0, prevS0);
            }
            else
            {
                prevS0 = c.S0;
                c.V0 = c.S0 + 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 8, c.V0, prevS0);
                // The S0+8 computed just above is replaced here, so only S0+4 reaches the cursor
                // slot on this path.
                prevS0 = c.S0;
                c.V0 = c.S0 + 4U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 4, c.V0, prevS0);
            }
            mem.WriteU32(c.SP + 0x10U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10U, c.V0);
            // The header at S2 gets fixed values: halfword 0x5622, byte 1 at +2 and byte 5 at +3.
            // Tags 132 and 130 can later overwrite the halfword and the +2 byte.
            c.V0 = 0x5622;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S2, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 2U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2U, c.V0);
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.S2 + 3U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 3U, c.V0);
            // The word output at S3 starts at 0 and is changed only by tag 133.
            mem.WriteU32(c.S3, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S3, 0);
            bool restart = true;
            while (restart)
            {
                restart = false;
                // Interrupts.Poll is called at the top of every pass of both loops, so a long tag
                // list never runs without polling.
                Interrupts.Poll(c, m);
                prevSp = c.SP;
                // iSNDgettag receives the address of the cursor slot rather than the cursor
                // itself, so it can move the cursor between calls. A0 is set again before every
                // call because the call may change it.
                c.A0 = c.SP + 0x10U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prevSp);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    prevSp = c.SP;
                    c.A1 = c.SP + 0x14U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x14, c.A1, prevSp);
                    prevSp = c.SP;
                    c.A2 = c.SP + 0x18U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x18, c.A2, prevSp);
                    prevSp = c.SP;
                    c.A3 = c.SP + 0x1CU;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 0x1C, c.A3, prevSp);
                    c.RA = 0x80104000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A zero V0 ends parsing. Otherwise the tag is read back from SP+0x14 and its
                    // value from SP+0x18.
                    iSNDgettag(c, m);
                    if (c.V0 == 0)
                    {
                        // This V0 is discarded, because the epilogue sets V0 to 0: the routine
                        // returns 0 whatever tags it read.
                        c.V0 = 0x80;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        break;
                    }
                    // Tags are matched by a chain of equality tests, with V0 holding the next
                    // constant before each test. 0x80 goes to byte S1+11, 130 to header byte +2,
                    // 132 to the header halfword, 133 to the word at S3, 19 to byte S1+9, 10 to
                    // byte S1+10, 5 to word S1+0 and 6 to byte S1+6. Any other tag is skipped.
                    c.V0 = 0x80;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = mem.ReadU32(c.SP + 0x14U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x14U, c.V1);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 130;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 130;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU8(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.S1 + 11U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 11U, c.V0);
                        // A match leaves the inner loop through restart, and the outer loop resets
                        // A0 and fetches the next tag. The effect is the same as continuing the
                        // inner loop.
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 132;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 132;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU8(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.S2 + 2U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 2U, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 133;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 133;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Only the low halfword of the value slot is read and stored for tag 132.
                        c.V0 = mem.ReadU16(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x18U, c.V0);
                        mem.WriteU16(c.S2, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Tag 133 copies the full 32-bit value to the caller's word at S3.
                        c.V0 = mem.ReadU32(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18U, c.V0);
                        mem.WriteU32(c.S3, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU8(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.S1 + 9U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 9U, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 5;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU8(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.S1 + 10U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 10U, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = mem.ReadU32(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x18U, c.V0);
                        mem.WriteU32(c.S1, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        restart = true;
                        break;
                    }
                    if (c.V1 != c.V0)
                    {
                        // Neither a match nor a miss on tag 6 ends the loop. Both branches reset
                        // A0 to the cursor slot and go on to the next iSNDgettag call.
                        prevSp = c.SP;
                        c.A0 = c.SP + 0x10U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prevSp);
                    }
                    else
                    {
                        prevSp = c.SP;
                        c.A0 = c.SP + 0x10U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, prevSp);
                        c.V0 = mem.ReadU8(c.SP + 0x18U);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.S1 + 6U, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6U, c.V0);
                    }
                }
            }
            // The saved registers come back from the offsets where they were stored. SP is raised
            // by 0x38 last, so these reads still hit the frame.
            c.RA = mem.ReadU32(c.SP + 0x30U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x30U, c.RA);
            c.S3 = mem.ReadU32(c.SP + 0x2CU);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x2CU, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x28U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x28U, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x24U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x24U, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x20U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x20U, c.S0);
            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            prevSp = c.SP;
            c.SP = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x38, c.SP, prevSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2372)]
        public static void memcmp(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> slot = __HookSlots[2372];
            if (slot != null) { slot(c, m); return; }
            memcmp_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void memcmp_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            while (true)
            {
                // Bytes at A0 and A1 are compared as unsigned values. After each match both
                // pointers advance and A2 counts down.
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = mem.ReadU8(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint prevA0;
                if (c.V1 != c.V0)
                {
                    prevA0 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prevA0);
                    prevA0 = c.A0;
                    // A0 goes up by one and back down, so the mismatching byte is read again at
                    // the same address. V0 becomes left minus right as a 32-bit unsigned result:
                    // 0x63 against 0x64 gives 0xFFFFFFFF, which is -1 as signed, and 0x64 against
                    // 0x63 gives 1.
                    c.A0 = c.A0 - 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-1), c.A0, prevA0);
                    c.V1 = mem.ReadU8(c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = mem.ReadU8(c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint left = c.V1;
                    uint right = c.V0;
                    c.V0 = left - right;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, left, right);
                    break;
                }
                prevA0 = c.A0;
                c.A0 = c.A0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prevA0);
                Interrupts.Poll(c, m);
                uint prevA2 = c.A2;
                c.A2 = c.A2 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-1), c.A2, prevA2);
                uint prevA1 = c.A1;
                c.A1 = c.A1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, prevA1);
                // The count is tested only after a matching pair, so the first pair is compared
                // even when A2 starts at 0, and A2 is read as signed. With A2=3, "abc" against
                // "abd" brings A2 to 1 after two matches, and the third pair returns -1. "abc"
                // against "abc" brings A2 to 0, and V0 is 0.
                if ((int)c.A2 <= 0)
                {
                    c.V0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                    break;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2373)]
        public static void iSNDpacketgetirq(CpuContext c, IMemory m)
        {
            // Dispatch works as in the other hook entry points, using index 2373.
            Action<CpuContext, IMemory> slot = __HookSlots[2373];
            if (slot != null) { slot(c, m); return; }
            iSNDpacketgetirq_Orig(c, m);
        }
    }
}
