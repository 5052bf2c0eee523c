/*
 * Computes addresses inside byte-packed tables in emulated memory and answers queries about them,
 * working on a CpuContext of MIPS registers: arguments come in A0–A2, results leave in V0, and
 * S0–S4 and RA are saved to a stack frame and restored from it. Each hooked entry point first
 * checks its __HookSlots entry and, if one is set, runs it instead of the _Orig body. The offset
 * helpers turn a table entry into A0 plus four times that entry. iSPCH_SentenceUsesParm walks
 * records located this way, and iSPCH_GetRuleID reads a pair of bytes located through
 * iSPCH_GetRuleDataAddr. When Pgxp.CpuTracking is on, register writes are mirrored to PgxpCpu
 * using standard MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 = A2, 16–20 = S0–S4, 29
 * = SP, 31 = RA).
 */
using RecompOne.Runtime.Context; using RecompOne.Runtime.Memory; using RecompOne.Runtime.Modding; using RecompOne.Runtime.Pgxp; using RecompOne.Runtime;

namespace Recompiled {
public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_GetOffset8_8010B10C_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory; every
        // body here depends on it.
        var memory = (PSMemory)m;
        uint __t0;
        uint __t1;
        __t0 = c.A1;
        __t1 = c.A2;
        // A1 is overwritten with the entry's address and stays that way after return, so callers
        // must not expect A1 to be preserved.
        c.A1 = c.A1 + c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(5, 5, 6, c.A1, __t0, __t1);
        }
        // The byte is zero-extended, so the entry is 0..255 and the resulting offset is 0..1020
        // bytes. Byte loads mark V0 as untracked for PGXP.
        c.V0 = memory.ReadU8((uint)(c.A1 + 0x0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        __t0 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
        }
        __t0 = c.A0;
        __t1 = c.V0;
        // Example: A0 = 0x80100000, A1 = 0x80100010, A2 = 3, and the byte at 0x80100013 is 5; then
        // V0 = 0x80100000 + 5*4 = 0x80100014.
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 2, c.V0, __t0, __t1);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2563)]
    public static void iSPCH_GetOffset16_8010B124(CpuContext c, IMemory m) {
        // A non-null slot fully replaces the body below, so a hook must set V0 itself.
        var __hook = __HookSlots[2563];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_GetOffset16_8010B124_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_GetOffset16_8010B124_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint __t0;
        uint __t1;
        __t0 = c.A2;
        // Entries are two bytes wide, so the index is doubled before it is added to the table base
        // in A1; A2 is left holding the entry's address.
        c.A2 = c.A2 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(6, 6, 1, c.A2, __t0);
        }
        __t0 = c.A2;
        __t1 = c.A1;
        c.A2 = c.A2 + c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(6, 6, 5, c.A2, __t0, __t1);
        }
        // Example: A1 = T, A2 = 3, and the 16-bit value at T+6 is 0x10; then V0 = A0 + 0x40.
        c.V0 = memory.ReadU16((uint)(c.A2 + 0x0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.A2 + 0x0, c.V0);
        }
        __t0 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, __t0);
        }
        __t0 = c.A0;
        __t1 = c.V0;
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 2, c.V0, __t0, __t1);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2564)]
    public static void iSPCH_GetRuleDataAddr(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2564];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_GetRuleDataAddr_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_GetRuleDataAddr_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint __t0;
        uint __t1;
        // The byte at offset 6 of the record in A0 gives a count of two-byte items that sit
        // between a 12-byte header and the rule data.
        c.V0 = memory.ReadU8((uint)(c.A0 + 0x6));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        __t0 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 1, c.V0, __t0);
        }
        __t0 = c.V0;
        c.V0 = c.V0 + 0xC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 12, c.V0, __t0);
        }
        __t0 = c.A0;
        __t1 = c.V0;
        // Result is A0 + 12 + 2*byte[A0+6]; for example, a count byte of 3 gives A0 + 18.
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 2, c.V0, __t0, __t1);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2565)]
    public static void iSPCH_SentenceUsesParm(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2565];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_SentenceUsesParm_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_SentenceUsesParm_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint __t0;
        uint __t1;
        uint __t2;
        __t0 = c.SP;
        // Reserves a 40-byte frame. The S registers and RA are stored at SP+0x10..0x24 and
        // reloaded from the same slots before SP is moved back.
        c.SP = c.SP + 0xFFFFFFD8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFD8), c.SP, __t0);
        }
        memory.WriteU32((uint)(c.SP + 0x1C), c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19, (uint)(c.SP) + 0x1C, c.S3);
        }
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19, 4, c.S3);
        }
        memory.WriteU32((uint)(c.SP + 0x20), c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20, (uint)(c.SP) + 0x20, c.S4);
        }
        c.S4 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(20, 5, c.S4);
        }
        memory.WriteU32((uint)(c.SP + 0x24), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, (uint)(c.SP) + 0x24, c.RA);
        }
        memory.WriteU32((uint)(c.SP + 0x18), c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18, (uint)(c.SP) + 0x18, c.S2);
        }
        memory.WriteU32((uint)(c.SP + 0x14), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, (uint)(c.SP) + 0x14, c.S1);
        }
        memory.WriteU32((uint)(c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, (uint)(c.SP) + 0x10, c.S0);
        }
        // RA is set to the return address before each call, as the callee expects. A0 and A1 still
        // hold the caller's arguments when func_8010BD5C runs.
        c.RA = 0x8010BDDC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        func_8010BD5C(c, m);
        c.S0 = 0x0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 0, c.S0);
        }
        // The V0 returned by func_8010BD5C becomes the loop count S2. S0 is the record index, and
        // S1 is the result flag, starting at 0.
        c.S2 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(18, 2, c.S2);
        }
        // A count of zero or less (compared signed) skips the loop and returns 0.
        if (!((int)c.S2 <= 0)) goto L_loop_0_end;
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 16, c.S1);
        }
        goto L_8010BE6C;
        L_loop_0_end:
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 16, c.S1);
        }
        L_8010BDAC:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.A0 = c.S3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 19, c.A0);
        }
        __t0 = c.S3;
        // Each record index S0 is looked up in the byte table that starts 4 bytes into the A0
        // block, and the result is S3 + 4*byte[S3+4+S0].
        c.A1 = c.S3 + 0x4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 19, 4, c.A1, __t0);
        }
        c.A2 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(6, 16, c.A2);
        }
        c.RA = 0x8010BDFC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        iSPCH_GetOffset8_8010B10C(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        c.V0 = memory.ReadU8((uint)(c.A0 + 0x2));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        __t0 = c.V0;
        // Only the low nibble of the record's byte at +2 is compared. Because every compared value
        // is masked to 0..15, a parameter in A1 above 15 can never match.
        c.V0 = c.V0 & 0xF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0xF, c.V0, __t0);
        }
        if (!(c.V0 != c.S4)) goto L_loop_4_end;
        c.V1 = 0x0;
        if (!Pgxp.CpuTracking) goto L_8010BDF0;
        PgxpCpu.Move(3, 0, c.V1);
        goto L_8010BDF0;
        L_loop_4_end:
        c.V1 = 0x0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 0, c.V1);
        }
        // A match at +2 ends the whole search at once and returns 1.
        c.S1 = 0x1;
        if (!Pgxp.CpuTracking) goto L_8010BE6C;
        PgxpCpu.Const(17, c.S1);
        goto L_8010BE6C;
        L_8010BDF0:
        __t0 = c.A0;
        __t1 = c.V1;
        c.V0 = c.A0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 3, c.V0, __t0, __t1);
        }
        L_8010BDFC:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // Inner loop: V1 runs from 0 to 3, and V0 = A0 + V1, so the low nibbles of the bytes at
        // A0+4 through A0+7 are checked in turn.
        c.V0 = memory.ReadU8((uint)(c.V0 + 0x4));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        __t2 = c.V0;
        c.V0 = c.V0 & 0xF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0xF, c.V0, __t2);
        }
        if (!(c.V0 == c.S4)) goto L_loop_8_else_handled;
        __t0 = c.V1;
        c.V1 = c.V1 + 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, 1, c.V1, __t0);
        }
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // A match here sets the result to 1 but only leaves the inner loop. The outer loop still
        // continues with the next record, and S1 is never cleared again.
        c.S1 = 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(17, c.S1);
        }
        goto L_8010BE20;
        L_loop_8_else_handled:
        __t0 = c.V1;
        c.V1 = c.V1 + 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, 1, c.V1, __t0);
        }
        __t0 = c.V1;
        // After four non-matching bytes (V1 reaches 4), the inner loop ends and the next record is
        // examined.
        c.V0 = (uint)((int)c.V1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 3, 4, c.V0, __t0);
        }
        if (c.V0 == 0) goto L_loop_12_end;
        __t0 = c.A0;
        __t1 = c.V1;
        c.V0 = c.A0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 3, c.V0, __t0, __t1);
        }
        goto L_8010BDFC;
        L_loop_12_end:
        __t0 = c.A0;
        __t1 = c.V1;
        c.V0 = c.A0 + c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 4, 3, c.V0, __t0, __t1);
        }
        L_8010BE20:
        __t0 = c.S0;
        c.S0 = c.S0 + 0x1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(16, 16, 1, c.S0, __t0);
        }
        __t0 = c.S0;
        __t1 = c.S2;
        // The signed compare against S2 stops the outer loop after S2 records. Example: S2 = 3
        // visits records 0, 1 and 2.
        c.V0 = (uint)((int)c.S0 < (int)c.S2 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(2, 16, 18, c.V0, __t0, __t1);
        }
        if (c.V0 != 0) goto L_8010BDAC;
        L_8010BE6C:
        c.V0 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 17, c.V0);
        }
        c.RA = memory.ReadU32((uint)(c.SP + 0x24));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, (uint)(c.SP) + 0x24, c.RA);
        }
        c.S4 = memory.ReadU32((uint)(c.SP + 0x20));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, (uint)(c.SP) + 0x20, c.S4);
        }
        c.S3 = memory.ReadU32((uint)(c.SP + 0x1C));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, (uint)(c.SP) + 0x1C, c.S3);
        }
        c.S2 = memory.ReadU32((uint)(c.SP + 0x18));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, (uint)(c.SP) + 0x18, c.S2);
        }
        c.S1 = memory.ReadU32((uint)(c.SP + 0x14));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, (uint)(c.SP) + 0x14, c.S1);
        }
        c.S0 = memory.ReadU32((uint)(c.SP + 0x10));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, (uint)(c.SP) + 0x10, c.S0);
        }
        __t0 = c.SP;
        c.SP = c.SP + 0x28;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, __t0);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2566)]
    public static void iSPCH_GetRuleID(CpuContext c, IMemory m) {
        var __hook = __HookSlots[2566];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_GetRuleID_Orig(c, m);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void iSPCH_GetRuleID_Orig(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint __t0;
        uint __t1;
        uint __t2;
        __t0 = c.SP;
        // Reserves a 48-byte frame. S1, S0 and RA are kept at SP+0x20..0x28, and the words below
        // them are filled with the decoded fields.
        c.SP = c.SP + 0xFFFFFFD0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)0xFFD0), c.SP, __t0);
        }
        memory.WriteU32((uint)(c.SP + 0x24), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, (uint)(c.SP) + 0x24, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        memory.WriteU32((uint)(c.SP + 0x20), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, (uint)(c.SP) + 0x20, c.S0);
        }
        memory.WriteU32((uint)(c.SP + 0x28), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, (uint)(c.SP) + 0x28, c.RA);
        }
        // S0 starts at 0xFFFFFFFF (-1), which stays the result when the index is out of range.
        c.S0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16, c.S0);
        }
        c.RA = 0x8010BE98;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 still holds the record pointer, so V0 comes back as the address of the rule data,
        // computed as A0 + 12 + 2*byte[A0+6].
        iSPCH_GetRuleDataAddr(c, m);
        c.A0 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 2, c.A0);
        }
        __t0 = c.S1;
        // The compare is unsigned, so only indexes 0..7 are accepted; a negative index in A1 looks
        // huge and also yields -1.
        c.V0 = (uint)(c.S1 < 0x8 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 17, 8, c.V0, __t0);
        }
        if (!(c.V0 == 0)) goto L_loop_2_else_start;
        __t0 = c.S1;
        c.V1 = c.S1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 17, 1, c.V1, __t0);
        }
        goto L_loop_2_end;
        L_loop_2_else_start:
        __t0 = c.S1;
        c.V1 = c.S1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 17, 1, c.V1, __t0);
        }
        __t0 = c.V1;
        __t1 = c.A0;
        // Each rule entry is two bytes, at rule data + 2*index.
        c.V1 = c.V1 + c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 4, c.V1, __t0, __t1);
        }
        // The first byte of the entry is the value returned. It is also stored at SP+0x10.
        c.A0 = memory.ReadU8((uint)(c.V1 + 0x0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(4);
        }
        memory.WriteU32((uint)(c.SP + 0x10), c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, (uint)(c.SP) + 0x10, c.A0);
        }
        c.V0 = memory.ReadU8((uint)(c.V1 + 0x1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        __t2 = c.V0;
        // The second byte is split into its low nibble, stored at SP+0x14, and its high nibble,
        // stored at SP+0x18. Example: byte 0x3A gives 0xA and 0x3.
        c.V0 = c.V0 & 0xF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 0xF, c.V0, __t2);
        }
        memory.WriteU32((uint)(c.SP + 0x14), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.SP) + 0x14, c.V0);
        }
        c.V0 = memory.ReadU8((uint)(c.V1 + 0x1));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // S0 takes the first entry byte (0..255), replacing the -1 default.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        __t0 = c.V0;
        c.V0 = c.V0 >> 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Srl(2, 2, 4, c.V0, __t0);
        }
        memory.WriteU32((uint)(c.SP + 0x18), c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, (uint)(c.SP) + 0x18, c.V0);
        }
        L_loop_2_end:
        c.V0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2, 16, c.V0);
        }
        c.RA = memory.ReadU32((uint)(c.SP + 0x28));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, (uint)(c.SP) + 0x28, c.RA);
        }
        c.S1 = memory.ReadU32((uint)(c.SP + 0x24));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, (uint)(c.SP) + 0x24, c.S1);
        }
        c.S0 = memory.ReadU32((uint)(c.SP + 0x20));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, (uint)(c.SP) + 0x20, c.S0);
        }
        __t0 = c.SP;
        c.SP = c.SP + 0x30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 48, c.SP, __t0);
        }
        return;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(2567)]
    public static void iSPCH_RuleSet(CpuContext c, IMemory m) {
        // As with the other entry points, a set slot 2567 replaces iSPCH_RuleSet_Orig entirely.
        var __hook = __HookSlots[2567];
        if (__hook != null) { __hook(c, m); return; }
        iSPCH_RuleSet_Orig(c, m);
    }
}
}
