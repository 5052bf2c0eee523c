/*
 * Renders up to eight rows of text plus an optional extra entry, working only through the register
 * context c and the memory m. A0 carries an object pointer, kept in S4, and A1 carries a 16-bit
 * row count, kept in FP. DrawRecords__19tScreenTrackRecordss first offers hook slot 734 and
 * otherwise runs DrawRecords__19tScreenTrackRecordss_Orig. That method saves callee registers in a
 * 64-byte frame and steps a counter at object offset 0x6C, which it turns into a back-and-forth
 * value at offset 0x68. For each row it fetches text for id 600 + row, renders it with
 * FETextRender_FullText, then calls func_80042AE0 with a word from a fixed table.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;

    public static partial class nfs4_front {
        /// <summary>
        /// Reads slot 734 of __HookSlots. When a delegate is stored there, it gets the same context
        /// and memory and the method returns without running the _Orig body. A hook therefore
        /// replaces the whole routine, including its register saves and the counter update at
        /// offset 0x6C.
        /// </summary>
        [HookSlot(734)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawRecords__19tScreenTrackRecordss(CpuContext c, IMemory m) {
            var fn = __HookSlots[734];
            if (fn != null) { fn(c, m); return; }
            DrawRecords__19tScreenTrackRecordss_Orig(c, m);
        }

        /// <summary>
        /// On entry A0 must hold the object address and the low 16 bits of A1 the requested row
        /// count. Before returning, the routine restores S0 to S7, FP and RA from its frame, so
        /// they are as the caller left them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawRecords__19tScreenTrackRecordss_Orig(CpuContext c, IMemory m) {
            // The cast requires the IMemory argument to be a PSMemory; any other implementation
            // makes it throw InvalidCastException before the frame is opened.
            PSMemory mem = (PSMemory)m;
            uint old_SP = c.SP;
            // Opens a 64-byte frame. Offsets 0x18 to 0x3C hold the saved S0 to S7, FP and RA.
            // Offsets 0x10 and 0x14 stay free for the extra arguments written before each
            // FETextRender_FullText call.
            c.SP -= 64;
            // Every register or memory step in this method is paired with a PgxpCpu call that
            // carries register numbers (29 for SP, 20 for S4 and so on) and the old and new
            // values. These calls run only while Pgxp.CpuTracking is true. Keep each one next to
            // its step when editing.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -64, c.SP, old_SP);
            // S4 is saved before the next step overwrites it with A0. Swapping the two would store
            // the object pointer in place of the caller's S4, and the caller would get the wrong
            // value back on return.
            mem.WriteU32((uint)(c.SP + 0x28), c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, (uint)(c.SP + 0x28), c.S4);
            c.S4 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4);
            mem.WriteU32((uint)(c.SP + 0x3C), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 0x3C), c.RA);
            mem.WriteU32((uint)(c.SP + 0x38), c.FP);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(30, (uint)(c.SP + 0x38), c.FP);
            mem.WriteU32((uint)(c.SP + 0x34), c.S7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(23, (uint)(c.SP + 0x34), c.S7);
            mem.WriteU32((uint)(c.SP + 0x30), c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, (uint)(c.SP + 0x30), c.S6);
            mem.WriteU32((uint)(c.SP + 0x2C), c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, (uint)(c.SP + 0x2C), c.S5);
            mem.WriteU32((uint)(c.SP + 0x24), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (uint)(c.SP + 0x24), c.S3);
            mem.WriteU32((uint)(c.SP + 0x20), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)(c.SP + 0x20), c.S2);
            mem.WriteU32((uint)(c.SP + 0x1C), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 0x1C), c.S1);
            mem.WriteU32((uint)(c.SP + 0x18), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 0x18), c.S0);
            // Increments the counter at object offset 0x6C and writes it back at once, before the
            // range test below reads the new value.
            c.V0 = mem.ReadU32((uint)(c.S4 + 0x6C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.S4 + 0x6C), c.V0);
            uint old_V0 = c.V0;
            c.V0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.V0) + (long)(int)(short)(uint)(1)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, old_V0);
            mem.WriteU32((uint)(c.S4 + 0x6C), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.S4 + 0x6C), c.V0);
            uint old_V02 = c.V0;
            // Wraps the counter: a new value of 61 or more is reset to 0, so a counter that starts
            // within 0..60 cycles through 61 values. FP takes A1 on both paths, so the branch only
            // decides whether the reset happens.
            c.V0 = (uint)((((int)c.V0 < (int)(short)(uint)(61))) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 61, c.V0, old_V02);
            if (c.V0 != 0) {
                c.FP = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 5, c.FP);
            } else {
                c.FP = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(30, 5, c.FP);
                mem.WriteU32((uint)(c.S4 + 0x6C), (uint)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)(c.S4 + 0x6C), 0);
            }
            // Builds a triangle wave from the counter. Below 31 the value is the counter itself,
            // and from 31 on it is 60 minus the counter. Each branch also leaves that value's sign
            // bit in the other register, and the add plus arithmetic shift right by one below
            // halve it, rounding toward zero. Example: counter 40 gives 60 - 40 = 20, halved to
            // 10; counter 12 gives 6.
            c.V1 = mem.ReadU32((uint)(c.S4 + 0x6C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.S4 + 0x6C), c.V1);
            uint old_V1 = c.V1;
            c.V0 = (uint)((((int)c.V1 < (int)(short)(uint)(31))) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, 31, c.V0, old_V1);
            if (c.V0 != 0) {
                uint old_V10 = c.V1;
                c.V0 = (uint)((uint)c.V1 >> (int)(31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 3, 31, c.V0, old_V10);
            } else {
                uint old_V11 = c.V1;
                c.V0 = (uint)((uint)c.V1 >> (int)(31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 3, 31, c.V0, old_V11);
                c.V0 = 60;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                uint old_V04 = c.V0;
                uint old_V12 = c.V1;
                c.V0 = (uint)((long)(int)(uint)(int)((uint)c.V0) - (long)(int)(uint)(int)(uint)((uint)c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, old_V04, old_V12);
                uint old_V03 = c.V0;
                c.V1 = (uint)((uint)c.V0 >> (int)(31));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, old_V03);
            }
            uint old_V05 = c.V0;
            uint old_V2 = c.V1;
            c.V0 = (uint)((ulong)(c.V1) + (ulong)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 3, 2, c.V0, old_V2, old_V05);
            uint old_V06 = c.V0;
            c.V0 = (uint)((int)((int)((uint)c.V0)) >> (int)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, old_V06);
            // The halved value (0..15 for an in-range counter) is stored at 0x68. It is then read
            // back, offset by 20, multiplied by 128 through the shift by 7, and stored again.
            // Example: 10 becomes (10 + 20) × 128 = 3840. Over a full cycle the stored value runs
            // from 2560 to 4480.
            mem.WriteU32((uint)(c.S4 + 0x68), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.S4 + 0x68), c.V0);
            c.V0 = mem.ReadU32((uint)(c.S4 + 0x68));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.S4 + 0x68), c.V0);
            uint old_V07 = c.V0;
            c.V0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.V0) + (long)(int)(short)(uint)(20)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 20, c.V0, old_V07);
            uint old_V08 = c.V0;
            c.V0 = ((uint)c.V0 << 7) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 7, c.V0, old_V08);
            mem.WriteU32((uint)(c.S4 + 0x68), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.S4 + 0x68), c.V0);
            // Each call is preceded by loading RA with a fixed constant, so any callee that saves
            // or reads RA sees a consistent value. The C# call itself returns to the next line
            // either way.
            c.RA = 2147757540u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Front_GetLapsForType__Fv(c, m);
            // Chooses the offset S6 that is later added to each row index. It is 1 when
            // Front_GetLapsForType__Fv returns 2 in V0, and 9 for any other result. Both paths
            // first load 9, and only the equal case overwrites it.
            c.V1 = 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            if (c.V0 != c.V1) {
                c.A0 = 9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 9;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.A0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            // S2 is the row index, starting at 0. S7 is the row limit: the low 16 bits of A1 (held
            // in FP), sign-extended, so an A1 of 0x0001FFFF yields -1. Each shift-left-16 followed
            // by an arithmetic shift-right-16 in this routine performs the same 16-bit sign
            // extension.
            c.S2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
            uint old_FP = c.FP;
            c.V0 = ((uint)c.FP << 16) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 16, c.V0, old_FP);
            uint old_V09 = c.V0;
            c.S7 = (uint)((int)((uint)c.V0) >> (int)(16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(23, 2, 16, c.S7, old_V09);
            // S5 becomes the base of a table of 4-byte words. Row r reads the word at S5 + 4 × r,
            // and the extra entry after the loop reads S5 + 32, the ninth word.
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint old_V010 = c.V0;
            c.S5 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.V0) + (long)(int)(short)(uint)(11784)) & 0xFFFFFFFF);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(21, 2, 11784, c.S5, old_V010);
            c.S6 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
            // V0 carries the row index shifted left by 16 into each pass, and the loop top shifts
            // it back into a signed 16-bit row in S1.
            uint old_S2 = c.S2;
            c.V0 = ((uint)c.S2 << 16) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, old_S2);
            // Draws rows while row < S7 and row < 8. The S7 bound is tested at the top, so a limit
            // of zero or less draws nothing; the 8 bound is tested after a row is drawn. Example:
            // S7 = 5 draws rows 0..4, and S7 = 12 draws rows 0..7. Interrupts are polled at the
            // start of every pass.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                uint old_V011 = c.V0;
                c.S1 = (uint)((int)((uint)c.V0) >> (int)(16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 2, 16, c.S1, old_V011);
                uint old_S1 = c.S1;
                uint old_S7 = c.S7;
                c.V0 = (uint)((((int)((uint)c.S1) < (int)((uint)c.S7))) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 17, 23, c.V0, old_S1, old_S7);
                if (c.V0 == 0) {
                    uint old_S12 = c.S1;
                    c.S0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.S1) + (long)(int)(short)(uint)(600)) & 0xFFFFFFFF);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 17, 600, c.S0, old_S12);
                    break;
                }
                // S0 = 600 + row is this row's id, passed to TextSys_Word__Fi in A0.
                uint old_S13 = c.S1;
                c.S0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.S1) + (long)(int)(short)(uint)(600)) & 0xFFFFFFFF);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 17, 600, c.S0, old_S13);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2147757608u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.TextSys_Word__Fi(c, m);
                c.A0 = 586;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                // S3 keeps the TextSys_Word__Fi result, which later becomes the first argument of
                // FETextRender_FullText. A0 is then set to 586 for func_800B9F58.
                c.S3 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 2, c.S3);
                c.RA = 2147757620u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F58(c, m);
                // A0 is reloaded from S0 while S0 still holds 600 + row, so func_800B9F78 receives
                // the row's id. Only after that is S0 replaced by the sign-extended 16-bit result
                // of func_800B9F58.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                uint old_V012 = c.V0;
                c.V0 = ((uint)c.V0 << 16) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, old_V012);
                uint old_V013 = c.V0;
                c.S0 = (uint)((int)((uint)c.V0) >> (int)(16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 2, 16, c.S0, old_V013);
                c.RA = 2147757636u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                uint old_V014 = c.V0;
                c.V0 = ((uint)c.V0 << 16) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, old_V014);
                uint old_S14 = c.S1;
                // Reads this row's table word at S5 + 4 × row to set the argument word at SP+0x10:
                // 0 when the table word is zero, 2 otherwise. On both paths A2 gets the
                // sign-extended 16-bit result of func_800B9F78.
                c.V1 = ((uint)c.S1 << 2) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 17, 2, c.V1, old_S14);
                uint old_V13 = c.V1;
                uint old_S52 = c.S5;
                c.V1 = (uint)((ulong)(c.V1) + (ulong)c.S5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 21, c.V1, old_V13, old_S52);
                c.V1 = mem.ReadU32((uint)c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)c.V1, c.V1);
                if (c.V1 == 0) {
                    uint old_V015 = c.V0;
                    c.A2 = (uint)((int)((uint)c.V0) >> (int)(16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, old_V015);
                    mem.WriteU32((uint)(c.SP + 0x10), (uint)(0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)(c.SP + 0x10), 0);
                } else {
                    uint old_V016 = c.V0;
                    c.A2 = (uint)((int)((uint)c.V0) >> (int)(16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 2, 16, c.A2, old_V016);
                    c.V0 = 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    mem.WriteU32((uint)(c.SP + 0x10), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, (uint)(c.SP + 0x10), c.V0);
                }
                // Final arguments for FETextRender_FullText: A0 is the TextSys_Word__Fi result and
                // A1 the 16-bit value from func_800B9F58. A2 is the func_800B9F78 value and A3 the
                // constant 11. The stack words hold the 0-or-2 choice at SP+0x10 and zero at
                // SP+0x14.
                c.A0 = c.S3;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
                c.A3 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                mem.WriteU32((uint)(c.SP + 0x14), (uint)(0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (uint)(c.SP + 0x14), 0);
                c.RA = 2147757700u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                FETextRender_FullText__FPcss13tMenuTextType14tMenuTextStates(c, m);
                // S0 is rebuilt from the row index in S2 because it was reused for the rendering
                // arguments. The row's id, 600 + row, is then passed to func_800B9F78 a second
                // time.
                uint old_S21 = c.S2;
                c.S0 = ((uint)c.S2 << 16) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 18, 16, c.S0, old_S21);
                uint old_S03 = c.S0;
                c.S0 = (uint)((int)((uint)c.S0) >> (int)(16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 16, c.S0, old_S03);
                uint old_S04 = c.S0;
                c.A0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.S0) + (long)(int)(short)(uint)(600)) & 0xFFFFFFFF);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, 600, c.A0, old_S04);
                c.RA = 2147757716u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                // func_80042AE0 receives four arguments: the object pointer, row + S6, the row's
                // table word and the func_800B9F78 result in A3. On the way, S0 is turned into the
                // table address S5 + 4 × row. Example: row 3 with S6 = 9 passes A1 = 12.
                c.A0 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0);
                uint old_S05 = c.S0;
                uint old_S62 = c.S6;
                c.A1 = (uint)((ulong)(c.S0) + (ulong)c.S6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 16, 22, c.A1, old_S05, old_S62);
                uint old_S06 = c.S0;
                c.S0 = ((uint)c.S0 << 2) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 2, c.S0, old_S06);
                uint old_S07 = c.S0;
                uint old_S53 = c.S5;
                c.S0 = (uint)((ulong)(c.S0) + (ulong)c.S5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 21, c.S0, old_S07, old_S53);
                c.A2 = mem.ReadU32((uint)c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (uint)c.S0, c.A2);
                c.A3 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3);
                c.RA = 2147757744u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80042AE0(c, m);
                // Advances the row index and tests it against 8 as a signed 16-bit value. On both
                // paths V0 leaves with the new row shifted left by 16, ready for the loop top.
                uint old_S22 = c.S2;
                c.V0 = (uint)((ulong)(uint)((long)(int)((int)(uint)c.S2) + (long)(int)(short)(uint)(1)) & 0xFFFFFFFF);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 18, 1, c.V0, old_S22);
                c.S2 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
                uint old_V017 = c.V0;
                c.V0 = ((uint)c.V0 << 16) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, old_V017);
                uint old_V018 = c.V0;
                c.V0 = (uint)((int)((int)((uint)c.V0)) >> (int)(16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, old_V018);
                uint old_V019 = c.V0;
                c.V0 = (uint)((((int)c.V0 < (int)(short)(uint)(8))) ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 8, c.V0, old_V019);
                if (c.V0 == 0) {
                    uint old_S24 = c.S2;
                    c.V0 = ((uint)c.S2 << 16) & 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, old_S24);
                    break;
                }
                uint old_S23 = c.S2;
                c.V0 = ((uint)c.S2 << 16) & 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 18, 16, c.V0, old_S23);
            }
            // After the loop, one extra entry is drawn if the sign-extended row count is 9 or
            // more. func_800B9F78 is called with id 609, then func_80042AE0 with the object
            // pointer, A1 = 0, the ninth table word and that result. Counts of 8 or less skip this
            // block.
            uint old_FP2 = c.FP;
            c.V0 = ((uint)c.FP << 16) & 0xFFFFFFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 30, 16, c.V0, old_FP2);
            uint old_V020 = c.V0;
            c.V0 = (uint)((int)((uint)c.V0) >> (int)(16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, old_V020);
            uint old_V021 = c.V0;
            c.V0 = (uint)((((int)c.V0 < (int)(short)(uint)(9))) ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 9, c.V0, old_V021);
            if (c.V0 == 0) {
                c.A0 = 609;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2147757800u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.func_800B9F78(c, m);
                c.A0 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 20, c.A0);
                c.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                c.V1 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.A2 = mem.ReadU32((uint)(ulong)(uint)((long)(int)((int)(uint)c.V1) + (long)(int)(short)(uint)(11816)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, (uint)(c.V1 + 11816), c.A2);
                c.A3 = c.V0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3);
                c.RA = 2147757824u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                func_80042AE0(c, m);
            }
            // Restores every saved register from the frame and releases the 64 bytes, so the
            // caller sees S0 to S7, FP, RA and SP unchanged. These loads must keep the same
            // offsets as the saves at entry.
            c.RA = mem.ReadU32((uint)(c.SP + 0x3C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 0x3C), c.RA);
            c.FP = mem.ReadU32((uint)(c.SP + 0x38));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(30, (uint)(c.SP + 0x38), c.FP);
            c.S7 = mem.ReadU32((uint)(c.SP + 0x34));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(23, (uint)(c.SP + 0x34), c.S7);
            c.S6 = mem.ReadU32((uint)(c.SP + 0x30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, (uint)(c.SP + 0x30), c.S6);
            c.S5 = mem.ReadU32((uint)(c.SP + 0x2C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, (uint)(c.SP + 0x2C), c.S5);
            c.S4 = mem.ReadU32((uint)(c.SP + 0x28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (uint)(c.SP + 0x28), c.S4);
            c.S3 = mem.ReadU32((uint)(c.SP + 0x24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (uint)(c.SP + 0x24), c.S3);
            c.S2 = mem.ReadU32((uint)(c.SP + 0x20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)(c.SP + 0x20), c.S2);
            c.S1 = mem.ReadU32((uint)(c.SP + 0x1C));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 0x1C), c.S1);
            c.S0 = mem.ReadU32((uint)(c.SP + 0x18));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 0x18), c.S0);
            uint old_SP2 = c.SP;
            c.SP += 64;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 64, c.SP, old_SP2);
        }

        /// <summary>
        /// Same pattern for slot 735. A stored delegate replaces
        /// DrawBackground__19tScreenTrackRecords_Orig entirely; otherwise that method runs with the
        /// unchanged context and memory.
        /// </summary>
        [HookSlot(735)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawBackground__19tScreenTrackRecords(CpuContext c, IMemory m) {
            var fn = __HookSlots[735];
            if (fn != null) { fn(c, m); return; }
            DrawBackground__19tScreenTrackRecords_Orig(c, m);
        }
    }
}
