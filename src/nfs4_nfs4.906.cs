/*
 * Code that runs after a big file is opened or read, plus entry points that let a hook replace a
 * routine. Each _Orig body runs a routine on CpuContext registers and IMemory. It opens a 56-byte
 * stack frame, saves the saved registers and RA, does its work, restores them and releases the
 * frame. While Pgxp.Pgxp.CpuTracking is on, each register change is also reported to PgxpCpu. Both
 * callbacks pick a 48-byte table entry from the top byte of A0 and call FILE_completeop. They then
 * either start another FILE_read followed by FILE_callbackop, or pass the record's command block
 * to iFILE_ExecCommand. The public wrappers run the hook stored in __HookSlots when one is set,
 * and the _Orig body otherwise.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Works on the record whose address arrives in A2 (kept in S1). It compares func_800E5EC0's
    /// result on the record's buffer with sizeofbigfileheader's. If the first is not smaller, the
    /// record is pushed onto a list and its command runs. Otherwise the first 2048 bytes move into
    /// a block of header size and FILE_read fetches the rest.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iFILE_addbigreadcallback_Orig(CpuContext c, IMemory m)
    {
        // Every load and store goes through PSMemory; the cast throws InvalidCastException for any
        // other IMemory.
        var ____mem = (PSMemory)m;

        var ____sp = c.SP;
        // Frame layout: SP+32..+48 hold S0..S4, SP+52 holds RA, and SP+16/SP+20 carry the fifth
        // and sixth FILE_read arguments.
        c.SP = c.SP - 56;
        if (Pgxp.Pgxp.CpuTracking) {
            // PgxpCpu takes MIPS register numbers (29 SP, 31 RA, 16–20 S0–S4, 2–7 V0, V1, A0–A3),
            // the new value and the operand as it was before the write; the ___tmp_ locals hold
            // those old values.
            PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, ____sp);
        }

        ____mem.WriteU32((uint)(c.SP + 36), c.S1);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        }
        // Record layout used below: +0 buffer address, +4 a value copied from the table entry, +8
        // command block, +12 list link.
        c.S1 = c.A2;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 6, c.S1);
        }
        c.V0 = 2148794368;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        ____mem.WriteU32((uint)(c.SP + 44), c.S3);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 44, c.S3);
        }
        var ___tmp_do = c.V0;
        // S3 = 2148794368 - 572 = 2148793796. S3+24 holds the table base and S3+36 the head of the
        // record list.
        c.S3 = c.V0 - 572;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(19, 2, unchecked((short)-572), c.S3, ___tmp_do);
        }
        var ___tmp_if = c.A0;
        // Entry offset = top byte * 48, built as ((b << 1) + b) << 4; for top byte 2: 2 → 4 + 2 =
        // 6 → 96.
        c.V1 = c.A0 >> 24;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 4, 24, c.V1, ___tmp_if);
        }
        var ___tmp_in = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, ___tmp_in);
        }
        var ___tmp_is = c.V0;
        var ___tmp_on = c.V1;
        c.V0 = ___tmp_is + ___tmp_on;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, ___tmp_is, ___tmp_on);
        }
        var ___tmp_or = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, ___tmp_or);
        }
        ____mem.WriteU32((uint)(c.SP + 52), c.RA);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 52, c.RA);
        }
        ____mem.WriteU32((uint)(c.SP + 48), c.S4);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(20, c.SP + 48, c.S4);
        }
        ____mem.WriteU32((uint)(c.SP + 40), c.S2);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 40, c.S2);
        }
        ____mem.WriteU32((uint)(c.SP + 32), c.S0);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        c.V1 = ____mem.ReadU32((uint)(c.S3 + 24));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S3 + 24, c.V1);
        }
        c.A1 = ____mem.ReadU32((uint)(c.S1 + 8));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, c.S1 + 8, c.A1);
        }
        var ___tmp_and = c.V1;
        var ___tmp_cue = c.V0;
        c.V1 = ___tmp_and + ___tmp_cue;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 2, c.V1, ___tmp_and, ___tmp_cue);
        }
        // Entry+36 is copied to record+4 and to command block+36. Entry+16 stays in S4 until it is
        // passed as FILE_read's fifth argument.
        c.V0 = ____mem.ReadU32((uint)(c.V1 + 36));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.V1 + 36, c.V0);
        }
        c.S4 = ____mem.ReadU32((uint)(c.V1 + 16));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.V1 + 16, c.S4);
        }
        ____mem.WriteU32((uint)(c.S1 + 4), c.V0);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 4, c.V0);
        }
        ____mem.WriteU32((uint)(c.A1 + 36), c.V0);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A1 + 36, c.V0);
        }
        // RA gets a fixed address before each call, so a callee or hook that reads RA sees the
        // address of that call site.
        c.RA = 2148454420;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 is still the caller's first argument, A1 the command block and A2 the record.
        FILE_completeop(c, m);
        c.A0 = ____mem.ReadU32((uint)(c.S1));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        // S0 holds the record for the list branch; the other branch reuses S0 for the new block.
        c.S0 = c.S1;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 17, c.S0);
        }
        c.RA = 2148454432;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        typeofbigfile(c, m);
        // When typeofbigfile returns 0, the record's buffer is released with purgememadr before
        // the size checks still read record+0.
        if (c.V0 == 0) 
        {
            c.A0 = ____mem.ReadU32((uint)(c.S1));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.RA = 2148454452;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
        }
        c.A0 = ____mem.ReadU32((uint)(c.S1));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        c.RA = 2148454464;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        sizeofbigfileheader(c, m);
        c.A0 = ____mem.ReadU32((uint)(c.S1));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.S1, c.A0);
        }
        // S2 keeps the header size for the compare, the allocation size and the remaining read
        // length.
        c.S2 = c.V0;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 2, c.S2);
        }
        c.RA = 2148454476;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        func_800E5EC0(c, m);
        var ___tmp_add = c.V0;
        var ___tmp_acc = c.S2;
        // Signed compare: V0 = 1 only when func_800E5EC0's result is below S2. For example, 2048
        // against 6144 takes the else branch and 8192 takes the first.
        c.V0 = ((int)___tmp_add < (int)___tmp_acc) ? 1u : 0u;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 2, 18, c.V0, ___tmp_add, ___tmp_acc);
        }
        if (c.V0 == 0) 
        {
            c.A0 = 2147811328;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            c.V0 = ____mem.ReadU32((uint)(c.S3 + 36));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S3 + 36, c.V0);
            }
            // Pushes the record onto the list at S3+36: record+12 takes the old head, then the
            // head becomes the record.
            ____mem.WriteU32((uint)(c.S0 + 12), c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            }
            ____mem.WriteU32((uint)(c.S3 + 36), c.S0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.S3 + 36, c.S0);
            }
            c.A0 = ____mem.ReadU32((uint)(c.S0 + 8));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 8, c.A0);
            }
            c.RA = 2148454620;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Runs the command whose block address is at record+8.
            iFILE_ExecCommand(c, m);
        }
        else 
        {
            c.A0 = 2147811328;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            var ___tmp_emk = c.A0;
            // reservememadr gets the address 2147811328 + 29652, the size S2 and 16; its result
            // becomes the new buffer in S0.
            c.A0 = c.A0 + 29652;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, unchecked((short)29652), c.A0, ___tmp_emk);
            }
            c.A1 = c.S2;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 18, c.A1);
            }
            c.A2 = 16;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148454504;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            reservememadr(c, m);
            c.S0 = c.V0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 2, c.S0);
            }
            c.A1 = c.S0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 16, c.A1);
            }
            c.A0 = ____mem.ReadU32((uint)(c.S1));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.A2 = 2048;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.RA = 2148454524;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // blockmove gets the old buffer, the new block and 2048. The old buffer is released
            // only afterwards, so the copy reads it while it is still reserved.
            blockmove(c, m);
            c.A0 = ____mem.ReadU32((uint)(c.S1));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1, c.A0);
            }
            c.RA = 2148454536;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            purgememadr(c, m);
            c.A1 = 2048;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(5, c.A1);
            }
            var ___tmp_emj = c.S0;
            var ___tmp_dir = c.A1;
            c.A2 = ___tmp_emj + ___tmp_dir;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Add(6, 16, 5, c.A2, ___tmp_emj, ___tmp_dir);
            }
            // From here on, record+0 points at the larger block.
            ____mem.WriteU32((uint)(c.S1), c.S0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.S1, c.S0);
            }
            // The fifth and sixth FILE_read arguments are entry+16 and the record.
            ____mem.WriteU32((uint)(c.SP + 16), c.S4);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 16, c.S4);
            }
            ____mem.WriteU32((uint)(c.SP + 20), c.S1);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            c.A0 = ____mem.ReadU32((uint)(c.S1 + 4));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 4, c.A0);
            }
            var ___tmp_emm = c.S2;
            // FILE_read gets record+4, 2048, S0 + 2048 and S2 - 2048. For S2 = 6144 that is A2 =
            // S0 + 2048 and A3 = 4096, the part after the 2048 bytes already copied.
            c.A3 = c.S2 - 2048;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 18, unchecked((short)-2048), c.A3, ___tmp_emm);
            }
            c.RA = 2148454568;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_read(c, m);
            c.A0 = c.V0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = 2148466688;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            var ___tmp_emn = c.A1;
            // FILE_read's result goes to FILE_callbackop with A1 = 2148466688 - 12356 =
            // 2148454332, the same value the open callback passes.
            c.A1 = c.A1 - 12356;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)-12356), c.A1, ___tmp_emn);
            }
            c.RA = 2148454584;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_callbackop(c, m);
        }
        // Epilogue: restores RA and S0–S4 from the slots saved at entry before SP moves back up by
        // 56.
        c.RA = ____mem.ReadU32((uint)(c.SP + 52));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 52, c.RA);
        }
        c.S4 = ____mem.ReadU32((uint)(c.SP + 48));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(20, c.SP + 48, c.S4);
        }
        c.S3 = ____mem.ReadU32((uint)(c.SP + 44));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 44, c.S3);
        }
        c.S2 = ____mem.ReadU32((uint)(c.SP + 40));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 40, c.S2);
        }
        c.S1 = ____mem.ReadU32((uint)(c.SP + 36));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = ____mem.ReadU32((uint)(c.SP + 32));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        var ___tmp_emo = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)56, c.SP, ___tmp_emo);
        }

    }

    /// <summary>
    /// Dispatch for slot 1915: a registered hook fully replaces the routine;
    /// iFILE_addbigopencallback_Orig runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1915)]
    public static void iFILE_addbigopencallback(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1915];
        if (hook != null) { hook(c, m); return; }
        iFILE_addbigopencallback_Orig(c, m);
    }

    /// <summary>
    /// A1 arrives in S0 and is tested against 1; A2 is the record (S1). When A1 is 1, 2048 bytes
    /// are read into the record's buffer with a callback queued. For any other value, the command
    /// block's +12 field is set to 4 and the command runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iFILE_addbigopencallback_Orig(CpuContext c, IMemory m)
    {
        var ____mem = (PSMemory)m;

        var ____sp = c.SP;
        c.SP = c.SP - 56;
        if (Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)-56), c.SP, ____sp);
        }

        ____mem.WriteU32((uint)(c.SP + 32), c.S0);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 32, c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        ____mem.WriteU32((uint)(c.SP + 36), c.S1);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 36, c.S1);
        }
        c.A1 = 2148794368;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        var ___tmp_do = c.A0;
        c.V1 = c.A0 >> 24;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(3, 4, 24, c.V1, ___tmp_do);
        }
        var ___tmp_if = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 3, 1, c.V0, ___tmp_if);
        }
        var ___tmp_in = c.V0;
        var ___tmp_is = c.V1;
        c.V0 = ___tmp_in + ___tmp_is;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, ___tmp_in, ___tmp_is);
        }
        // 2148794368 - 548 is the same word as S3+24 in iFILE_addbigreadcallback_Orig (-572 + 24),
        // so both callbacks index the same table.
        c.V1 = ____mem.ReadU32((uint)(c.A1 - 548));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1 - 548, c.V1);
        }
        var ___tmp_on = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 4, c.V0, ___tmp_on);
        }
        ____mem.WriteU32((uint)(c.SP + 48), c.RA);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 48, c.RA);
        }
        ____mem.WriteU32((uint)(c.SP + 44), c.S3);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 44, c.S3);
        }
        ____mem.WriteU32((uint)(c.SP + 40), c.S2);
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 40, c.S2);
        }
        var ___tmp_or = c.V0;
        var ___tmp_and = c.V1;
        c.V0 = ___tmp_or + ___tmp_and;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, ___tmp_or, ___tmp_and);
        }
        // Entry+16 goes into S3 and becomes FILE_read's fifth argument.
        c.S3 = ____mem.ReadU32((uint)(c.V0 + 16));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.V0 + 16, c.S3);
        }
        c.S1 = c.A2;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 6, c.S1);
        }
        c.RA = 2148454720;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, c.RA);
        }
        FILE_completeop(c, m);
        // FILE_completeop's result becomes the first FILE_read argument in the branch that reads.
        c.A0 = c.V0;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 2, c.A0);
        }
        c.V0 = 1;
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.S0 == c.V0) 
        {
            c.S2 = c.S1;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 17, c.S2);
            }
            // FILE_read gets the completeop result, 0, the record's buffer, 2048, entry+16 and the
            // record. Its result is then passed to FILE_callbackop.
            c.A1 = 0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 0, c.A1);
            }
            ____mem.WriteU32((uint)(c.SP + 16), c.S3);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 16, c.S3);
            }
            ____mem.WriteU32((uint)(c.SP + 20), c.S2);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 20, c.S2);
            }
            c.A2 = ____mem.ReadU32((uint)(c.S2));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(6, c.S2, c.A2);
            }
            c.A3 = 2048;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(7, c.A3);
            }
            c.RA = 2148454792;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_read(c, m);
            c.A0 = c.V0;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 2, c.A0);
            }
            c.A1 = 2148466688;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            var ___tmp_cue = c.A1;
            c.A1 = c.A1 - 12356;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, unchecked((short)-12356), c.A1, ___tmp_cue);
            }
            c.RA = 2148454808;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            FILE_callbackop(c, m);
        }
        else 
        {
            c.S2 = c.S1;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 17, c.S2);
            }
            c.V1 = ____mem.ReadU32((uint)(c.S1 + 8));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 8, c.V1);
            }
            c.V0 = 4;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The command block's +12 field is set to 4 before iFILE_ExecCommand receives that
            // block.
            ____mem.WriteU32((uint)(c.V1 + 12), c.V0);
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.V1 + 12, c.V0);
            }
            c.A0 = ____mem.ReadU32((uint)(c.S1 + 8));
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S1 + 8, c.A0);
            }
            c.RA = 2148454760;
            if (Pgxp.Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iFILE_ExecCommand(c, m);
        }
        // Restores RA and S3..S0 from the frame and releases 56 bytes, matching the prologue.
        c.RA = ____mem.ReadU32((uint)(c.SP + 48));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 48, c.RA);
        }
        c.S3 = ____mem.ReadU32((uint)(c.SP + 44));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 44, c.S3);
        }
        c.S2 = ____mem.ReadU32((uint)(c.SP + 40));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 40, c.S2);
        }
        c.S1 = ____mem.ReadU32((uint)(c.SP + 36));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = ____mem.ReadU32((uint)(c.SP + 32));
        if (Pgxp.Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }
        var ___tmp_acc = c.SP;
        c.SP = c.SP + 56;
        if (Pgxp.Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)56, c.SP, ___tmp_acc);
        }

    }

    /// <summary>
    /// Dispatch for slot 1916: runs the hook in its place when one is set, otherwise
    /// FILE_addbig_Orig.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1916)]
    public static void FILE_addbig(CpuContext c, IMemory m)
    {
        var hook = __HookSlots[1916];
        if (hook != null) { hook(c, m); return; }
        FILE_addbig_Orig(c, m);
    }
}
