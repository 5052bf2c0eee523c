/*
 * Audio clean-up and bank registration routines share a fixed guest table of seven 12-byte
 * records, whose base is built the same way in each routine. AudioCmn_AddBank registers a bank
 * through SNDbankadd and stores the returned handle at a record's offset 0. When SNDbankadd
 * returns 7, it also stores a pointer to a reserved copy of the bank header at offset 8.
 * Audio_CleanUp and Audio_FECleanUp later pass those offset-8 pointers to purgememadr and zero
 * them. Each routine builds a MIPS-style stack frame, saves the callee-saved registers it uses,
 * loads RA before every call and, when Pgxp.CpuTracking is on, mirrors each register operation to
 * PgxpCpu. Each public entry point runs a registered hook from __HookSlots in place of its _Orig
 * body.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Walks all seven records and releases each nonzero header pointer at offset 8 through
        /// purgememadr, then zeroes it, so a second call finds nothing left to free.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Audio_CleanUp__Fv_Orig(CpuContext context, IMemory tmem) {
            var memory = (PSMemory) tmem;

            uint temp_sp;
            uint temp_s0;
            uint temp_v0;
            uint temp_v1;

            // Opens a 32-byte frame holding S0 at +16, S1 at +20 and RA at +24, which the end of
            // the method restores in reverse before releasing the frame.
            temp_sp = context.SP;
            context.SP = context.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, context.SP, temp_sp);
            memory.WriteU32(context.SP + 20, context.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, context.SP + 20, context.S1);
            // S1 counts records from 0, and S0 walks the record addresses.
            context.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, context.S1);
            // Loads the upper half, 0x80110000; subtracting 1172 below gives the table base
            // 0x8010FB6C used by every routine here.
            context.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, context.V0);
            memory.WriteU32(context.SP + 16, context.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, context.SP + 16, context.S0);
            temp_v0 = context.V0;
            context.S0 = context.V0 - 1172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1172, context.S0, temp_v0);
            memory.WriteU32(context.SP + 24, context.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, context.SP + 24, context.RA);
            while (true) {
                // Polled once per record so pending interrupts are serviced while the loop runs.
                Interrupts.Poll(context, memory);
                context.A0 = memory.ReadU32(context.S0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, context.S0 + 8, context.A0);
                // A zero word means no header copy is held for this record, so purgememadr is not
                // called.
                if (context.A0 != 0) {
                    // RA is set to the guest return address before each call, as a jump-and-link
                    // would, in case the callee reads it.
                    context.RA = 2148256476;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                    purgememadr(context, memory);
                    // Clearing the slot after purging keeps a later clean-up from purging the same
                    // block twice.
                    memory.WriteU32(context.S0 + 8, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, context.S0 + 8, 0);
                }
                temp_v1 = context.S1;
                context.S1 = context.S1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, context.S1, temp_v1);
                temp_s0 = context.S1;
                // Signed test S1 < 7: after the increment for record 6, S1 is 7, so the loop exits
                // having visited records 0 through 6.
                context.V0 = ((int)context.S1 < 7) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 7, context.V0, temp_s0);
                if (context.V0 == 0) break;
                temp_v1 = context.S0;
                context.S0 = context.S0 + 12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, context.S0, temp_v1);
            }
            temp_v1 = context.S0;
            context.S0 = context.S0 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 12, context.S0, temp_v1);
            // Restores the caller's RA, S1 and S0 from the frame and pops the 32 bytes.
            context.RA = memory.ReadU32(context.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, context.SP + 24, context.RA);
            context.S1 = memory.ReadU32(context.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, context.SP + 20, context.S1);
            context.S0 = memory.ReadU32(context.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, context.SP + 16, context.S0);
            temp_v1 = context.SP;
            context.SP = context.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, context.SP, temp_v1);
            return;
        }

        /// <summary>
        /// When a hook is registered in slot 1308 it runs instead of the original body, which is
        /// then skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1308)]
        public static void Audio_FECleanUp__Fv(CpuContext context, IMemory tmem) {
            var slot = __HookSlots[1308];
            if (slot is not null) {
                slot(context, tmem);
                return;
            }

            Audio_FECleanUp__Fv_Orig(context, tmem);
        }

        /// <summary>
        /// Calls SNDbankremove with -1, then frees only record 0's header pointer, unlike
        /// Audio_CleanUp which covers all seven records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Audio_FECleanUp__Fv_Orig(CpuContext context, IMemory tmem) {
            var memory = (PSMemory) tmem;

            uint temp_sp;
            uint temp_v0;
            uint temp_v1;

            temp_sp = context.SP;
            // 24-byte frame: S0 at +16 and RA at +20.
            context.SP = context.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, context.SP, temp_sp);
            // A0 = 0xFFFFFFFF, so SNDbankremove receives -1 as its argument.
            context.A0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, context.A0);
            memory.WriteU32(context.SP + 20, context.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, context.SP + 20, context.RA);
            memory.WriteU32(context.SP + 16, context.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, context.SP + 16, context.S0);
            context.RA = 2148256536;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
            SNDbankremove(context, memory);
            // Same table base as Audio_CleanUp; with no index added, S0 addresses record 0.
            context.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, context.V0);
            temp_v0 = context.V0;
            context.S0 = context.V0 - 1172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1172, context.S0, temp_v0);
            context.A0 = memory.ReadU32(context.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, context.S0 + 8, context.A0);
            if (context.A0 != 0) {
                context.RA = 2148256568;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                purgememadr(context, memory);
                // Zeroed after the purge so Audio_CleanUp skips this record later.
                memory.WriteU32(context.S0 + 8, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, context.S0 + 8, 0);
            }
            context.RA = memory.ReadU32(context.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, context.SP + 20, context.RA);
            context.S0 = memory.ReadU32(context.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, context.SP + 16, context.S0);
            temp_v1 = context.SP;
            context.SP = context.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, context.SP, temp_v1);
            return;
        }

        /// <summary>
        /// Hook slot 1309 replaces the original body when set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1309)]
        public static void AudioCmn_AddBank__FPciT0i(CpuContext context, IMemory tmem) {
            var slot = __HookSlots[1309];
            if (slot is not null) {
                slot(context, tmem);
                return;
            }

            AudioCmn_AddBank__FPciT0i_Orig(context, tmem);
        }

        /// <summary>
        /// Takes a name pointer, a size, a buffer and a record index, registers the buffer as a
        /// bank, and fills the indexed record. It returns in V0 the size reduced by the header size
        /// when SNDbankadd gives 7, and otherwise the size unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AudioCmn_AddBank__FPciT0i_Orig(CpuContext context, IMemory tmem) {
            var memory = (PSMemory) tmem;

            uint temp_sp;
            uint temp_s0;
            uint temp_s2;
            uint temp_v0;
            uint temp_v1;

            temp_sp = context.SP;
            context.SP = context.SP - 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, context.SP, temp_sp);
            memory.WriteU32(context.SP + 24, context.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, context.SP + 24, context.S0);
            // Arguments move into callee-saved registers so they survive the calls below: S0 =
            // name pointer (A0), S2 = size (A1), S3 = buffer (A2), S4 = record index (A3).
            context.S0 = context.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, context.S0);
            memory.WriteU32(context.SP + 32, context.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, context.SP + 32, context.S2);
            context.S2 = context.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, context.S2);
            memory.WriteU32(context.SP + 36, context.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, context.SP + 36, context.S3);
            context.S3 = context.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, context.S3);
            memory.WriteU32(context.SP + 40, context.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, context.SP + 40, context.S4);
            context.S4 = context.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, context.S4);
            context.V1 = context.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, context.V1);
            context.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, context.V0);
            memory.WriteU32(context.SP + 44, context.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, context.SP + 44, context.RA);
            memory.WriteU32(context.SP + 28, context.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, context.SP + 28, context.S1);
            // The word at SP+16 starts as -1; its address goes to SNDbankadd, and its final value
            // is stored as the record's handle.
            memory.WriteU32(context.SP + 16, context.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, context.SP + 16, context.V0);
            // An empty name skips the scan, leaving S0 at the start of the string.
            context.V0 = memory.ReadU8(context.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (context.V0 == 0) {
                context.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, context.S1);
            } else {
                context.S1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, context.S1);
                // 92 is the backslash byte; each one found moves S0 to the byte after it.
                context.A0 = 92;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, context.A0);
                context.V0 = memory.ReadU8(context.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                do {
                    Interrupts.Poll(context, memory);
                    // After the scan, S0 points past the last backslash. For example, with "A\B\C"
                    // it points at "C", and with no backslash S0 stays at the string's start.
                    if (context.V0 == context.A0) {
                        temp_v0 = context.V1;
                        context.S0 = context.V1 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, 1, context.S0, temp_v0);
                    }
                    temp_v0 = context.V1;
                    context.V1 = context.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, context.V1, temp_v0);
                    context.V0 = memory.ReadU8(context.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                } while (context.V0 != 0);
            }
            temp_v1 = context.SP;
            // A0 = SP+16, the handle word, and A1 = the buffer.
            context.A0 = context.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, context.A0, temp_v1);
            context.A1 = context.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, context.A1);
            context.RA = 2148256716;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
            SNDbankadd(context, memory);
            context.A0 = context.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, context.A0);
            context.V0 = 7;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, context.V0);
            // Only a result of 7 leads to a header copy; on any other result S1 stays 0, so the
            // record's offset 8 is written as 0.
            if (context.A0 == context.V0) {
                context.A0 = memory.ReadU32(context.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, context.SP + 16, context.A0);
                context.RA = 2148256744;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                // Reads the header size for the handle, which becomes the reservation length.
                SNDbankheadersize(context, memory);
                context.A0 = context.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, context.A0);
                context.A1 = context.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, context.A1);
                context.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, context.A2);
                context.RA = 2148256760;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                // Reserves the header size under the trimmed name with a third argument of 0,
                // keeping the returned block in S1.
                reservememadr(context, memory);
                context.S1 = context.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, context.S1);
                context.A1 = memory.ReadU32(context.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, context.SP + 16, context.A1);
                context.A0 = context.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, context.A0);
                context.RA = 2148256776;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                // Copies the header from the bank behind the handle into the newly reserved block.
                SNDbankheadercopy(context, memory);
                context.A0 = memory.ReadU32(context.SP + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, context.SP + 16, context.A0);
                context.RA = 2148256788;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                SNDbankheadersize(context, memory);
                temp_s2 = context.S2;
                temp_v0 = context.V0;
                // Subtracts the header size from the size argument; this difference is the value
                // returned.
                context.S2 = temp_s2 - temp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(18, 18, 2, context.S2, temp_s2, temp_v0);
            } else {
                context.RA = 2148256804;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
                // Here A0 still holds the SNDbankadd result.
                func_80075010(context, memory);
            }
            context.A0 = context.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, context.A0);
            context.RA = 2148256812;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, context.RA);
            // The buffer passed in A2 is given to purgememadr on both paths.
            purgememadr(context, memory);
            // V0 is set to the return value before the record write, since the rest of the method
            // uses only A0, A1 and V1.
            context.V0 = context.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, context.V0);
            context.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, context.V1);
            temp_s0 = context.V1;
            context.V1 = context.V1 - 1172;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1172, context.V1, temp_s0);
            temp_s0 = context.S4;
            // The record address is base + index*12, computed as ((i<<1)+i)<<2. For index 2: 2<<1
            // = 4, 4+2 = 6, 6<<2 = 24, so the record is at 0x8010FB6C + 24.
            context.A0 = context.S4 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 20, 1, context.A0, temp_s0);
            temp_s0 = context.A0;
            temp_v0 = context.S4;
            context.A0 = temp_s0 + temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 20, context.A0, temp_s0, temp_v0);
            temp_s0 = context.A0;
            context.A0 = context.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, context.A0, temp_s0);
            context.A1 = memory.ReadU32(context.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, context.SP + 16, context.A1);
            temp_s0 = context.A0;
            temp_v0 = context.V1;
            context.A0 = temp_s0 + temp_v0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, context.A0, temp_s0, temp_v0);
            // Offset 8 gets the header block, or 0, which is the field the clean-up routines
            // purge.
            memory.WriteU32(context.A0 + 8, context.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, context.A0 + 8, context.S1);
            // Offset 0 gets the handle word from SP+16; the word at offset 4 is not written.
            memory.WriteU32(context.A0, context.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, context.A0, context.A1);
            // Restores RA and S4 through S0 from the 48-byte frame and pops it.
            context.RA = memory.ReadU32(context.SP + 44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, context.SP + 44, context.RA);
            context.S4 = memory.ReadU32(context.SP + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, context.SP + 40, context.S4);
            context.S3 = memory.ReadU32(context.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, context.SP + 36, context.S3);
            context.S2 = memory.ReadU32(context.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, context.SP + 32, context.S2);
            context.S1 = memory.ReadU32(context.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, context.SP + 28, context.S1);
            context.S0 = memory.ReadU32(context.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, context.SP + 24, context.S0);
            temp_v1 = context.SP;
            context.SP = context.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, context.SP, temp_v1);
            return;
        }

        /// <summary>
        /// Hook slot 1310 takes precedence; otherwise the call goes to AudioCmn_LoadBank__FPci_Orig
        /// with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1310)]
        public static void AudioCmn_LoadBank__FPci(CpuContext context, IMemory tmem) {
            var slot = __HookSlots[1310];
            if (slot is not null) {
                slot(context, tmem);
                return;
            }

            AudioCmn_LoadBank__FPci_Orig(context, tmem);
        }

    }
}
