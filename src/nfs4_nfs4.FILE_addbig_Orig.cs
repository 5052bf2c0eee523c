/*
 * Runs translated MIPS routines against a CpuContext register file and PSMemory. FILE_addbig_Orig
 * reserves a record and walks a linked list whose head sits in a global word. A zero result from
 * func_800EBB2C for a node makes the record reuse that node and run at once. If no node gives
 * zero, it reserves a new entry, calls FILE_open and then FILE_callbackop.
 * iFILE_delbigclosecallback and FILE_delbig first defer to a hook slot and fall back to their
 * _Orig body, and every register or memory step is mirrored to PgxpCpu when Pgxp.CpuTracking is
 * on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Arguments arrive in A0–A3 and are copied into S3, S5, S4 and S0 so they survive the
        /// calls below. Those callee-saved registers and RA are first stored at SP+16..SP+40 of a
        /// 48-byte frame and reloaded from the same slots at L_Epilogue. V0 returns either the
        /// record pointer (reuse path) or the record's first word (new-entry path).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FILE_addbig_Orig(CpuContext c, IMemory m) {
            var psM = (PSMemory)m;
            uint t13 = c.SP;
            c.SP = c.SP - 48;
            // The PGXP calls use MIPS register numbers, so 29 is SP, 31 is RA, 2 is V0 and 4–7 are
            // A0–A3.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t13);
            c.V0 = 0x80140000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            psM.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // 0x80140000 - 536 = 0x8013FDE8; the word there is the first list node, or zero for an
            // empty list, which skips the walk.
            c.S1 = psM.ReadU32(c.V0 - 536);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 - 536, c.S1);
            psM.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            psM.WriteU32(c.SP + 36, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36, c.S5);
            c.S5 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 5, c.S5);
            psM.WriteU32(c.SP + 32, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            psM.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            psM.WriteU32(c.SP + 40, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40, c.RA);
            psM.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // Before each call RA gets the address a MIPS jal would have left, so callees and the
            // PGXP shadow see the same return address.
            c.RA = 0x800ED1F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reserveop(c, m);
            // 0xFF0F0000 | 0xFFFF gives the mask 0xFF0FFFFF, which clears bits 20–23 of the
            // record's first word.
            c.A1 = 0xFF0F0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t24 = c.A1;
            c.A1 = c.A1 | 0x0000FFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 65535, c.A1, t24);
            // reserveop's result stays in S2 as the record pointer for the rest of the method.
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            // A0 is zero as the argument to iscurrentthread; its V0 is not read, because the next
            // call overwrites it.
            c.A0 = 0x00000000;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V1 = psM.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
            c.V0 = 0x00900000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The fourth and third arguments go into record fields +20 and +16.
            psM.WriteU32(c.S2 + 20, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 20, c.S0);
            psM.WriteU32(c.S2 + 16, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S2 + 16, c.S4);
            uint t36 = c.V1;
            uint t37 = c.A1;
            // After the AND, OR with 0x00900000 sets bits 20–23 to 9; for example 0x12345678
            // becomes 0x12045678, then 0x12945678.
            c.V1 = (uint)c.V1 & (uint)c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 5, c.V1, t36, t37);
            uint t38 = c.V1;
            uint t39 = c.V0;
            c.V1 = (uint)c.V1 | (uint)c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, t38, t39);
            psM.WriteU32(c.S2, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
            c.RA = 0x800ED220;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iscurrentthread(c, m);
            // Both branches load A0 with the first argument, since both func_800EBB2C in the loop
            // and reservememadr after it take it as A0.
            if (c.S1 == 0) {
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            } else {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            while (true) {
                // Interrupts are polled once per visited node, so a long list walk still lets them
                // run.
                Interrupts.Poll(c, m);
            // Node field +4 holds a pointer; func_800EBB2C gets that pointer plus 12 in A1 and
            // 0x40 in A2.
            c.A1 = psM.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 4, c.A1);
            c.A2 = 0x00000040;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint t52 = c.A1;
            c.A1 = (uint)c.A1 + (uint)(short)12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)12, c.A1, t52);
            c.RA = 0x800ED238;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EBB2C(c, m);
            // A nonzero result moves on to the next node, while zero takes the else branch that
            // reuses this node.
            if ((uint)c.V0 != 0) {
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            } else {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            // On a zero result the node's +4 pointer is copied to record +36 and the record goes
            // to iFILE_ExecCommand. The record pointer is then returned without reserving anything
            // more.
            c.V0 = psM.ReadU32(c.S1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 4, c.V0);
            psM.WriteU32(c.S2 + 36, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 36, c.V0);
            c.RA = 0x800ED24C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iFILE_ExecCommand(c, m);
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            goto L_Epilogue;
            }
            // Field +12 links to the next node; a zero link ends the walk and falls through to
            // creating a new entry.
            c.S1 = psM.ReadU32(c.S1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 + 12, c.S1);
            if (c.S1 == 0) {
                break;
            }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            }
            // Reached when the list is empty or no node gave zero. reservememadr gets the first
            // argument, 0x10 and the second argument, and its result in S1 is the new entry.
            c.A1 = 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S5;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 21, c.A2);
            c.RA = 0x800ED270;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            // 0x80050000 + 29664 = 0x800573E0, passed with 0x800 and 0x10 to a second
            // reservememadr. The entry's +8 field gets the record pointer before that call, and
            // its +0 field gets the call's result after it.
            c.A0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t74 = c.A0;
            c.A0 = (uint)c.A0 + (uint)(short)29664;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)29664, c.A0, t74);
            c.A1 = 0x00000800;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            psM.WriteU32(c.S1 + 8, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1 + 8, c.S2);
            c.RA = 0x800ED28C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            reservememadr(c, m);
            // FILE_open takes the first argument, the constant 1, the third argument and the new
            // entry.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 20, c.A2);
            c.A3 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            psM.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            c.RA = 0x800ED2A4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_open(c, m);
            // FILE_open's result is passed to FILE_callbackop with 0x800F0000 - 12036 = 0x800ED0FC
            // in A1.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = 0x800F0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint t86 = c.A1;
            c.A1 = c.A1 - 12036;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-12036, c.A1, t86);
            c.RA = 0x800ED2B4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_callbackop(c, m);
            // On this path the returned V0 is the record's first word, read after FILE_callbackop,
            // not the record pointer.
            c.V0 = psM.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
            // The reuse path jumps here with V0 already holding the record pointer.
            L_Epilogue:
            c.RA = psM.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);
            c.S5 = psM.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36, c.S5);
            c.S4 = psM.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
            c.S3 = psM.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
            c.S2 = psM.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = psM.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = psM.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint t153 = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, t153);
        }

        /// <summary>
        /// A non-null delegate in hook slot 1917 replaces the body entirely; otherwise the _Orig
        /// version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1917)]
        public static void iFILE_delbigclosecallback(CpuContext c, IMemory m) {
            var hook = __HookSlots[1917];
            if (hook != null) { hook(c, m); return; }
            iFILE_delbigclosecallback_Orig(c, m);
        }

        /// <summary>
        /// Keeps the third argument in S0 across FILE_completeop, which is called with A0–A2
        /// unchanged, then passes it to iFILE_ExecCommand as A0. S0 and RA are saved in a 24-byte
        /// frame and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iFILE_delbigclosecallback_Orig(CpuContext c, IMemory m) {
            var psM = (PSMemory)m;
            uint t156 = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, t156);
            psM.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            psM.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            c.RA = 0x800ED2F0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_completeop(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x800ED2F8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iFILE_ExecCommand(c, m);
            c.RA = psM.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = psM.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            uint t166 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, t166);
        }

        /// <summary>
        /// Uses the same dispatch through hook slot 1918, falling back to FILE_delbig_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1918)]
        public static void FILE_delbig(CpuContext c, IMemory m) {
            var hook = __HookSlots[1918];
            if (hook != null) { hook(c, m); return; }
            FILE_delbig_Orig(c, m);
        }
    }
}
