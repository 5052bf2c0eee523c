/*
 * These routines work on a table of 44-byte records at 0x80148D2C in emulated PlayStation memory,
 * with the record index passed in A0. iSNDstop_Orig may first run a callback stored in the table.
 * It then frees and marks the indexed record, and the record linked through byte +0x20 when byte
 * +0x1F is 2 or more. It passes a bit mask of the handled indices to func_800FFB14.
 * iSNDplatformpitch_Orig scales a 16-bit field by A1, stores the result in the record and mirrors
 * it into the linked record when +0x1F is exactly 2. Each public entry first checks a numbered
 * hook slot, and every register or memory step is replayed into PgxpCpu while Pgxp.CpuTracking is
 * set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry for hook slot 2294. An installed hook receives the same CpuContext and memory and
        /// runs in place of iSNDstop_Orig, so the caller sees whatever register state that body
        /// leaves.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2294)]
        public static void iSNDstop(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2294];
            // A non-null slot returns straight to the caller, so iSNDstop_Orig is not called from
            // here in that case.
            if (hook != null) { hook(c, m); return; }
            iSNDstop_Orig(c, m);
        }

        /// <summary>
        /// Takes a record index n in A0 and returns 0 in V0. S0 to S5 and RA are saved in a
        /// 0x30-byte frame and restored before returning, because the nested calls need those
        /// registers to hold their values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDstop_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory mem = (PSMemory)m;
            uint temp_v0;
            uint temp_v0_2;
            var sp = c.SP;
            // The frame layout is S0 at +0x10 through RA at +0x28, and the restore block at the
            // end reads the same offsets, so both places must change together.
            c.SP = c.SP - 0x30;
            // Each Pgxp.CpuTracking block replays the step just done into PgxpCpu, passing the new
            // value and the operand values as they were before the step.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Gpr.sp, Gpr.sp, unchecked((short)0xFFD0), c.SP, sp); }
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s1, c.SP + 0x14, c.S1); }
            // n is copied into S1 because A0 is reused as an argument for every call below, and n
            // is still needed for iSNDfreechan and the bit mask.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.s1, Gpr.a0, c.S1); }
            // The _tmp locals capture operands before the assignment, so when source and
            // destination are the same register, as in the in-place V0 shifts, PgxpCpu still
            // receives the old value.
            var cr2164165316s1s2147412576_tmp = c.S1;
            // The shifts and adds build 44n without a multiply: 2n, 3n, 12n, 11n, then 44n. For
            // example, n = 3 gives 132 (0x84), so records sit 0x2C bytes apart.
            c.V0 = c.S1 << (int)(1 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.s1, (int)(1 & 31), c.V0, cr2164165316s1s2147412576_tmp); }
            var cl8249s0v02147412584_tmp = c.V0;
            var cr4131s1s2147412584_tmp = c.S1;
            c.V0 = cl8249s0v02147412584_tmp + cr4131s1s2147412584_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.s1, c.V0, cl8249s0v02147412584_tmp, cr4131s1s2147412584_tmp); }
            var cr24s0v02147412588_tmp = c.V0;
            c.V0 = c.V0 << (int)(2 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24s0v02147412588_tmp); }
            var cl10762s0v0_2147412592_tmp = c.V0;
            var cr2722s1_2147412592_tmp = c.S1;
            c.V0 = cl10762s0v0_2147412592_tmp - cr2722s1_2147412592_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.s1, c.V0, cl10762s0v0_2147412592_tmp, cr2722s1_2147412592_tmp); }
            var cr4108s0_2v0v0_2147412596_tmp = c.V0;
            c.V0 = c.V0 << (int)(2 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr4108s0_2v0v0_2147412596_tmp); }
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(Gpr.v1, c.V1); }
            mem.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s3, c.SP + 0x1C, c.S3); }
            var cr6536806994v1v1_2147412604_tmp = c.V1;
            // The signed immediate 0x8D2C sign-extends to -0x72D4, so S3 = 0x80148D2C, the table
            // base. S3 is kept across both calls for the later address arithmetic.
            c.S3 = (uint)(c.V1 + unchecked((short)(0x8D2C)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Gpr.s3, Gpr.v1, unchecked((short)(0x8D2C)), c.S3, cr6536806994v1v1_2147412604_tmp); }
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s0, c.SP + 0x10, c.S0); }
            var cl10762s0v02147412612_tmp = c.V0;
            var cr3967s3_2147412612_tmp = c.S3;
            // S0 = 0x80148D2C + 44n, the address of record n, used for all the byte accesses that
            // follow.
            c.S0 = cl10762s0v02147412612_tmp + cr3967s3_2147412612_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.s0, Gpr.v0, Gpr.s3, c.S0, cl10762s0v02147412612_tmp, cr3967s3_2147412612_tmp); }
            mem.WriteU32(c.SP + 0x28, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.ra, c.SP + 0x28, c.RA); }
            mem.WriteU32(c.SP + 0x24, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s5, c.SP + 0x24, c.S5); }
            mem.WriteU32(c.SP + 0x20, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s4, c.SP + 0x20, c.S4); }
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.s2, c.SP + 0x18, c.S2); }
            // Shifting the byte at +0x27 into bits 31..24 makes the signed test look only at its
            // bit 7. Values 0x00 to 0x7F run the callback, and 0x80 to 0xFF skip it.
            c.V0 = mem.ReadU8(c.S0 + 0x27);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v0); }
            var cl10762s0v0_2147412628_tmp = c.V0;
            c.V0 = c.V0 << (int)(24 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(24 & 31), c.V0, cl10762s0v0_2147412628_tmp); }
            temp_v0 = c.V0;
            if ((int)temp_v0 >= 0)
            {
                // The callback address is the word at base + 0x64C. It is called through
                // Dispatcher with the record address in A0, and RA holds the address the original
                // call would return to.
                c.V0 = mem.ReadU32(c.S3 + 0x64C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.v0, c.S3 + 0x64C, c.V0); }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.a0, Gpr.s0, c.A0); }
                c.RA = 0x801008A4;
                Dispatcher.Call(c, m, c.V0);
            }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.a0, Gpr.s1, c.A0); }
            // RA is set as a jal would set it. The C# call returns by itself, but RA is clobbered
            // here, which is why the prologue saved it.
            c.RA = 0x801008AC;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.ra, c.RA); }
            // Record n is freed whether or not the callback ran, with A0 restored from S1.
            iSNDfreechan(c, m);
            // S5 = 3 and S4 = 1 stay in callee-saved registers so the else branch can reuse them:
            // 3 as the value stored at +0x1D, and 1 as the bit shifted into masks.
            c.S5 = 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.s5, c.S5); }
            c.S4 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.s4, c.S4); }
            // Record n gets +0x1D = 3 and +0x1C = 0. The else branch writes the same pair into the
            // linked record.
            mem.WriteU8(c.S0 + 0x1D, (byte)c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x1D, c.S5); }
            mem.WriteU8(c.S0 + 0x1C, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x1C, 0); }
            c.V0 = mem.ReadU8(c.S0 + 0x1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v0); }
            var cl11745v0_2147412648_tmp = c.V0;
            // The unsigned compare sends a +0x1F value of 0 or 1 to the single-record path. Values
            // 2 to 255 also handle the record named at +0x20.
            c.V0 = (c.V0 < (2) ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(Gpr.v0, Gpr.v0, unchecked((ushort)(2)), c.V0, cl11745v0_2147412648_tmp); }
            if (c.V0 != 0)
            {
                var cr4572s1s2147412652_tmp = c.S1;
                var cr4131s4s2147412652_tmp = c.S4;
                // S2 = 1 << n is the mask passed to func_800FFB14. The shift amount is n & 31, so
                // n = 33 sets the same bit as n = 1.
                c.S2 = cr4131s4s2147412652_tmp << (int)(((int)cr4572s1s2147412652_tmp) & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.s2, Gpr.s4, (int)(((int)cr4572s1s2147412652_tmp) & 31), c.S2, cr4131s4s2147412652_tmp); }
            }
            else
            {
                var cr4572s1s2147412668_tmp = c.S1;
                var cr4131s4s2147412668_tmp = c.S4;
                // The mask starts the same way as in the first branch, and the linked record's bit
                // is ORed in further down.
                c.S2 = cr4131s4s2147412668_tmp << (int)(((int)cr4572s1s2147412668_tmp) & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.s2, Gpr.s4, (int)(((int)cr4572s1s2147412668_tmp) & 31), c.S2, cr4131s4s2147412668_tmp); }
                c.V0 = mem.ReadU8(c.S0 + 0x20);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v0); }
                var cl10762s0v0_2147412680_tmp = c.V0;
                c.V0 = c.V0 << (int)(24 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(24 & 31), c.V0, cl10762s0v0_2147412680_tmp); }
                temp_v0_2 = c.V0;
                // Shifting left 24 and then arithmetically right 24 sign-extends the byte at
                // +0x20: 0x05 becomes 5 and 0xFF becomes 0xFFFFFFFF. This second index m replaces
                // n in S1.
                c.S1 = (uint)((int)temp_v0_2 >> (int)(24 & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(Gpr.s1, Gpr.v0, (24 & 31), c.S1, temp_v0_2); }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.a0, Gpr.s1, c.A0); }
                c.RA = 0x801008E8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.ra, c.RA); }
                // Index m is freed the same way n was, with A0 taken from the just-computed S1.
                iSNDfreechan(c, m);
                var cr4131s4v0_2147412712_tmp = c.S4;
                var cr4572s1v0_2147412712_tmp = c.S1;
                // S4 is 1, so this is m << 1, the start of the same 44m chain. S0 is then moved to
                // record m, so the later writes hit that record, not record n.
                c.V0 = cr4572s1v0_2147412712_tmp << (int)(((int)cr4131s4v0_2147412712_tmp) & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.s1, (int)(((int)cr4131s4v0_2147412712_tmp) & 31), c.V0, cr4572s1v0_2147412712_tmp); }
                var cl10762v0v0_2147412720_tmp = c.V0;
                var cr4131s1v0_2147412720_tmp = c.S1;
                c.V0 = cl10762v0v0_2147412720_tmp + cr4131s1v0_2147412720_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.s1, c.V0, cl10762v0v0_2147412720_tmp, cr4131s1v0_2147412720_tmp); }
                var cr24v0v0_2147412724_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v0_2147412724_tmp); }
                var cl10762v0v0_2147412728_tmp = c.V0;
                var cr2722s1_2147412728_tmp = c.S1;
                c.V0 = cl10762v0v0_2147412728_tmp - cr2722s1_2147412728_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.s1, c.V0, cl10762v0v0_2147412728_tmp, cr2722s1_2147412728_tmp); }
                var cr4108v0_2v0v0_2147412732_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr4108v0_2v0v0_2147412732_tmp); }
                var cl10762v0v0_2147412736_tmp = c.V0;
                var cr3967s3_2147412736_tmp = c.S3;
                c.S0 = cl10762v0v0_2147412736_tmp + cr3967s3_2147412736_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.s0, Gpr.v0, Gpr.s3, c.S0, cl10762v0v0_2147412736_tmp, cr3967s3_2147412736_tmp); }
                var cr4572s1s2147412740_tmp = c.S1;
                var cr4131s4v0_2147412740_tmp = c.S4;
                // The linked record's bit is added to the mask. For example, n = 2 and m = 3 give
                // 0x4 | 0x8 = 0xC.
                c.V0 = cr4131s4v0_2147412740_tmp << (int)(((int)cr4572s1s2147412740_tmp) & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.s4, (int)(((int)cr4572s1s2147412740_tmp) & 31), c.V0, cr4131s4v0_2147412740_tmp); }
                var cl10762s2v0_2147412748_tmp = c.S2;
                var cr4131v0s2_2147412748_tmp = c.V0;
                c.S2 = (cl10762s2v0_2147412748_tmp | cr4131v0s2_2147412748_tmp);
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(Gpr.s2, Gpr.s2, Gpr.v0, c.S2, cl10762s2v0_2147412748_tmp, cr4131v0s2_2147412748_tmp); }
                mem.WriteU8(c.S0 + 0x1D, (byte)c.S5);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x1D, c.S5); }
                mem.WriteU8(c.S0 + 0x1C, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 0x1C, 0); }
            }
            // func_800FFB14 receives the combined mask in A0 only after every record in it has
            // been freed and marked.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.a0, Gpr.s2, c.A0); }
            c.RA = 0x80100918;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.ra, c.RA); }
            func_800FFB14(c, m);
            // Saved registers are reloaded from the prologue offsets, so the caller gets back the
            // S0 to S5 and RA it had. SP is released last, after every frame read.
            c.RA = mem.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.ra, c.SP + 0x28, c.RA); }
            c.S5 = mem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s5, c.SP + 0x24, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s4, c.SP + 0x20, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s3, c.SP + 0x1C, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s2, c.SP + 0x18, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s1, c.SP + 0x14, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.s0, c.SP + 0x10, c.S0); }
            // V0 is cleared as the return value on every path.
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.v0, Gpr.zero, c.V0); }
            var sp_1 = c.SP;
            c.SP = c.SP + 0x30;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Gpr.sp, Gpr.sp, (short)(0x30), c.SP, sp_1); }
            return;
        }

        /// <summary>
        /// Entry for hook slot 2295. An installed hook runs in place of iSNDplatformpitch_Orig with
        /// the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2295)]
        public static void iSNDplatformpitch(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2295];
            if (hook != null) { hook(c, m); return; }
            iSNDplatformpitch_Orig(c, m);
        }

        /// <summary>
        /// Takes an index in A0 and a signed multiplier in A1. It builds no stack frame and calls
        /// nothing, writing only A0 to A3, V0, V1, HI and LO, and it returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void iSNDplatformpitch_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            long mult_temp;
            var cr2164165884a0v02147412992_tmp = c.A0;
            c.V0 = c.A0 << (int)(1 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.a0, (int)(1 & 31), c.V0, cr2164165884a0v02147412992_tmp); }
            var cl8249v0v02147412996_tmp = c.V0;
            var cr4131a0v02147412996_tmp = c.A0;
            c.V0 = cl8249v0v02147412996_tmp + cr4131a0v02147412996_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.a0, c.V0, cl8249v0v02147412996_tmp, cr4131a0v02147412996_tmp); }
            var cr24v0v02147413000_tmp = c.V0;
            c.V0 = c.V0 << (int)(2 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v02147413000_tmp); }
            var cl10762v0v0_2147413004_tmp = c.V0;
            var cr2722a0_2147413004_tmp = c.A0;
            c.V0 = cl10762v0v0_2147413004_tmp - cr2722a0_2147413004_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.a0, c.V0, cl10762v0v0_2147413004_tmp, cr2722a0_2147413004_tmp); }
            var cr4108v0_2v0v0_2147413008_tmp = c.V0;
            c.V0 = c.V0 << (int)(2 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr4108v0_2v0v0_2147413008_tmp); }
            // A0 gets the same table base, 0x80148D2C, as in iSNDstop_Orig, and A2 becomes record
            // n's address, base + 44n.
            c.V1 = 0x80150000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(Gpr.v1, c.V1); }
            var cr6536806994v1v1_2147413016_tmp = c.V1;
            c.A0 = (uint)(c.V1 + unchecked((short)(0x8D2C)));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(Gpr.a0, Gpr.v1, unchecked((short)(0x8D2C)), c.A0, cr6536806994v1v1_2147413016_tmp); }
            var cl10762v0v0_2147413020_tmp = c.V0;
            var cr2722a0_2147413020_tmp = c.A0;
            c.A2 = cl10762v0v0_2147413020_tmp + cr2722a0_2147413020_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.a2, Gpr.v0, Gpr.a0, c.A2, cl10762v0v0_2147413020_tmp, cr2722a0_2147413020_tmp); }
            // ReadU16 zero-extends the 16-bit field at +0x1A, so the signed multiply below sees 0
            // to 65535 as the first factor.
            c.V0 = mem.ReadU16(c.A2 + 0x1A);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(Gpr.v0, c.A2 + 0x1A, c.V0); }
            var cr2661v0v1v0_2147413028_tmp = c.V0;
            var cr2664a1v1v0_2147413028_tmp = c.A1;
            // A full 64-bit signed product is formed, split like the MIPS HI/LO pair. Only LO, the
            // low 32 bits, is used afterwards.
            mult_temp = (long)((int)(cr2661v0v1v0_2147413028_tmp)) * (long)((int)(cr2664a1v1v0_2147413028_tmp));
            c.LO = (uint)(mult_temp);
            c.HI = (uint)(mult_temp >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(Gpr.v0, Gpr.a1, c.HI, c.LO, cr2661v0v1v0_2147413028_tmp, cr2664a1v1v0_2147413028_tmp, true); }
            // A1 has been consumed by the multiply and is reused as the constant 1 for the flag
            // bytes.
            c.A1 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.a1, c.A1); }
            c.A3 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(Gpr.a3, c.A3, c.LO); }
            var cr7220a3_2147413052_tmp = c.A3;
            // The arithmetic shift by 12 divides by 4096, rounding toward negative infinity. Then
            // 8x - x = 7x and 64·7x - 7x = 441x. For example, field 4096 with A1 = 2 gives 8192,
            // then 2, then 882 stored at +0x08.
            c.V0 = (uint)((int)c.A3 >> (int)(12 & 31));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(Gpr.v0, Gpr.a3, (12 & 31), c.V0, cr7220a3_2147413052_tmp); }
            var cr24v0v03_2147413056_tmp = c.V0;
            c.V1 = c.V0 << (int)(3 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v1, Gpr.v0, (int)(3 & 31), c.V1, cr24v0v03_2147413056_tmp); }
            var cl10762v1v03_2147413060_tmp = c.V1;
            var cr2722v0_2147413060_tmp = c.V0;
            c.V1 = cl10762v1v03_2147413060_tmp - cr2722v0_2147413060_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v1, Gpr.v1, Gpr.v0, c.V1, cl10762v1v03_2147413060_tmp, cr2722v0_2147413060_tmp); }
            var cr24v1v13_2147413064_tmp = c.V1;
            c.V0 = c.V1 << (int)(6 & 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v1, (int)(6 & 31), c.V0, cr24v1v13_2147413064_tmp); }
            var cl10762v0v0_2147413068_tmp = c.V0;
            var cr2722v1v0_2147413068_tmp = c.V1;
            c.V0 = cl10762v0v0_2147413068_tmp - cr2722v1v0_2147413068_tmp;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.v1, c.V0, cl10762v0v0_2147413068_tmp, cr2722v1v0_2147413068_tmp); }
            mem.WriteU32(c.A2 + 0x8, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.v0, c.A2 + 0x8, c.V0); }
            // After the value is stored, byte +0x28 of the record is set to 1.
            mem.WriteU8(c.A2 + 0x28, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A2 + 0x28, c.A1); }
            c.V1 = mem.ReadU8(c.A2 + 0x1F);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v1); }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(Gpr.v0, c.V0); }
            // Only a +0x1F value of exactly 2 copies the result to the record indexed by the
            // signed byte at +0x20. Every other value leaves the linked record alone.
            if (c.V1 == c.V0)
            {
                c.V1 = mem.ReadU8(c.A2 + 0x20);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v1); }
                var cr6536806994a0a0_2147413120_tmp = c.A0;
                // A0 = base - 0xD8 = 0x80148C54. With the +0xE0 and +0x100 offsets below, the
                // writes land at +0x08 and +0x28 of the linked record k, the same two fields just
                // written in record n.
                c.A0 = (uint)(cr6536806994a0a0_2147413120_tmp + unchecked((short)(-0xD8)));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(Gpr.a0, Gpr.a0, unchecked((short)(-0xD8)), c.A0, cr6536806994a0a0_2147413120_tmp); }
                var cl11135v1_2147413128_tmp = c.V1;
                c.V1 = c.V1 << (int)(24 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v1, Gpr.v1, (int)(24 & 31), c.V1, cl11135v1_2147413128_tmp); }
                var cl12008v1_2147413132_tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> (int)(24 & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(Gpr.v1, Gpr.v1, (24 & 31), c.V1, cl12008v1_2147413132_tmp); }
                var cr24v1v1_2147413136_tmp = c.V1;
                c.V0 = c.V1 << (int)(1 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v1, (int)(1 & 31), c.V0, cr24v1v1_2147413136_tmp); }
                var cl10762v0v0_2147413140_tmp = c.V0;
                var cr2722v1_2147413140_tmp = c.V1;
                c.V0 = cl10762v0v0_2147413140_tmp + cr2722v1_2147413140_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.v1, c.V0, cl10762v0v0_2147413140_tmp, cr2722v1_2147413140_tmp); }
                var cr24v0v01_2147413144_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v01_2147413144_tmp); }
                var cl10762v0v0_2147413148_tmp = c.V0;
                var cr2722v1_2147413148_tmp = c.V1;
                c.V0 = cl10762v0v0_2147413148_tmp - cr2722v1_2147413148_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.v1, c.V0, cl10762v0v0_2147413148_tmp, cr2722v1_2147413148_tmp); }
                var cr24v0v02_2147413152_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v02_2147413152_tmp); }
                // V1 reloads the value just stored at +0x08, so the linked record receives the
                // identical word.
                c.V1 = mem.ReadU32(c.A2 + 0x8);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(Gpr.v1, c.A2 + 0x8, c.V1); }
                var cl10762v0v0_2147413160_tmp = c.V0;
                var cr2722a0_2147413160_tmp = c.A0;
                c.V0 = cl10762v0v0_2147413160_tmp + cr2722a0_2147413160_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.a0, c.V0, cl10762v0v0_2147413160_tmp, cr2722a0_2147413160_tmp); }
                mem.WriteU32(c.V0 + 0xE0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(Gpr.v1, c.V0 + 0xE0, c.V1); }
                // The index byte is read again and 44k rebuilt because V0 was overwritten by the
                // address sum.
                c.V1 = mem.ReadU8(c.A2 + 0x20);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(Gpr.v1); }
                var cl11135v1_2147413180_tmp = c.V1;
                c.V1 = c.V1 << (int)(24 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v1, Gpr.v1, (int)(24 & 31), c.V1, cl11135v1_2147413180_tmp); }
                var cl12008v1_2147413184_tmp = c.V1;
                c.V1 = (uint)((int)c.V1 >> (int)(24 & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(Gpr.v1, Gpr.v1, (24 & 31), c.V1, cl12008v1_2147413184_tmp); }
                var cr24v1v1_2147413188_tmp = c.V1;
                c.V0 = c.V1 << (int)(1 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v1, (int)(1 & 31), c.V0, cr24v1v1_2147413188_tmp); }
                var cl10762v0v0_2147413192_tmp = c.V0;
                var cr2722v1_2147413192_tmp = c.V1;
                c.V0 = cl10762v0v0_2147413192_tmp + cr2722v1_2147413192_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.v1, c.V0, cl10762v0v0_2147413192_tmp, cr2722v1_2147413192_tmp); }
                var cr24v0v03_2147413196_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v03_2147413196_tmp); }
                var cl10762v0v0_2147413200_tmp = c.V0;
                var cr2722v1_2147413200_tmp = c.V1;
                c.V0 = cl10762v0v0_2147413200_tmp - cr2722v1_2147413200_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(Gpr.v0, Gpr.v0, Gpr.v1, c.V0, cl10762v0v0_2147413200_tmp, cr2722v1_2147413200_tmp); }
                var cr24v0v04_2147413204_tmp = c.V0;
                c.V0 = c.V0 << (int)(2 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(Gpr.v0, Gpr.v0, (int)(2 & 31), c.V0, cr24v0v04_2147413204_tmp); }
                var cl10762v0v0_2147413208_tmp = c.V0;
                var cr2722a0_2147413208_tmp = c.A0;
                c.V0 = cl10762v0v0_2147413208_tmp + cr2722a0_2147413208_tmp;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(Gpr.v0, Gpr.v0, Gpr.a0, c.V0, cl10762v0v0_2147413208_tmp, cr2722a0_2147413208_tmp); }
                mem.WriteU8(c.V0 + 0x100, (byte)c.A1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 0x100, c.A1); }
            }
            // V0 = 0 is returned whether or not the linked record was updated.
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(Gpr.v0, Gpr.zero, c.V0); }
            return;
        }

        /// <summary>
        /// Entry for hook slot 2296. An installed hook runs instead of iSNDplatformfxlevel_Orig;
        /// otherwise that method is called with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2296)]
        public static void iSNDplatformfxlevel(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[2296];
            if (hook != null) { hook(c, m); return; }
            iSNDplatformfxlevel_Orig(c, m);
        }
    }

    // MIPS register numbers used by this file.
    file static class Gpr
    {
        /// <summary>
        /// The values follow MIPS register numbering (sp = 29, ra = 31) and tell PgxpCpu which
        /// register an operation read or wrote. zero is the source when V0 is cleared before
        /// returning.
        /// </summary>
        public const int zero = 0, v0 = 2, v1 = 3, a0 = 4, a1 = 5, a2 = 6, a3 = 7;
        public const int s0 = 16, s1 = 17, s2 = 18, s3 = 19, s4 = 20, s5 = 21, sp = 29, ra = 31;
    }
}
