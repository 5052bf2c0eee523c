using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Stores the three incoming arguments A0, A1 and A2 in fixed memory words and clears
        /// several related words. It then runs six setup routines in a fixed order and finally
        /// writes a constant into one more word. Before returning it leaves 1 in V0. It takes a
        /// 24-byte stack frame and uses it only to keep RA alive across those calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SPCH_Init_Orig(CpuContext c, IMemory m) {
            // The IMemory is cast to PSMemory without a check, so any other IMemory implementation
            // throws InvalidCastException here.
            PSMemory rdram = (PSMemory)m;
            uint __t0 = c.SP;
            c.SP = c.SP - 24u;
            // Each Pgxp.CpuTracking block repeats the operation just performed for the PGXP
            // tracker, using the MIPS register number (2 = V0, 4 = A0, 29 = SP, 31 = RA, and so
            // on). It must get the same operands so the tracker's view stays in step with the
            // context.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, __t0); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // A0 is stored before it is overwritten by the move below. Reordering these two steps
            // would store A1's value in both words.
            rdram.WriteU32(c.V0 - 31868u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 31868u, c.A0); }

            c.A0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, c.A0); }

            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // Addresses here use a second base constant in V0, different from the one used for the
            // A0 store. Each store is base minus a fixed offset.
            rdram.WriteU32(c.V0 - 26780u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.V0 - 26780u, c.A0); }

            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            rdram.WriteU32(c.V0 - 26768u, c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V0 - 26768u, c.A2); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // The next four stores write zero to consecutive words at base minus 31848, 31844,
            // 31864 and 31860. They clear that state before the routines below run.
            rdram.WriteU32(c.V0 - 31848u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 31848u, 0u); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            rdram.WriteU32(c.V0 - 31844u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 31844u, 0u); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            rdram.WriteU32(c.V0 - 31864u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 31864u, 0u); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // RA is saved in the frame before the first call, because each call below overwrites
            // c.RA. It is loaded back from SP+16 once all calls are done.
            rdram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }

            rdram.WriteU32(c.V0 - 31860u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 31860u, 0u); }

            // Before each call, RA is set to a fixed constant, as a MIPS jal would set it. Any
            // code that reads RA inside the callee sees this value.
            c.RA = 2148450540u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            iSPCH_EACseedrandom(c, m);
            c.RA = 2148450548u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_80101FFC(c, m);
            // A0 is cleared so that func_801022A0 receives 0 as its first argument.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }

            c.RA = 2148450556u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            func_801022A0(c, m);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // This word is zeroed only after func_80101FFC and func_801022A0 have returned, so
            // anything they wrote there is overwritten.
            rdram.WriteU32(c.V0 - 26776u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 - 26776u, 0u); }

            c.RA = 2148450568u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            iSPCH_InitEventDat(c, m);
            c.RA = 2148450576u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            iSPCH_InitInGame(c, m);
            c.RA = 2148450584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            iSPCH_InitBanks(c, m);
            c.RA = 2148450592u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

            iSPCH_InitEventQueue(c, m);
            // V1 is built from an upper half and a lower half. It is 24641536 | 39476, which is
            // 0x01780000 | 0x9A34 = 0x01789A34.
            c.V1 = 24641536u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            uint __t1 = c.V1;
            c.V1 = c.V1 | 39476u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 39476, c.V1, __t1); }

            c.RA = rdram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }

            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // This final store happens after all six calls, so none of them can see this value
            // during initialisation.
            rdram.WriteU32(c.V0 - 31840u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 - 31840u, c.V1); }

            // The caller sees 1 in V0 on every path, because this method has no branches.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            uint __t2 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __t2); }

        }


        /// <summary>
        /// Calls the routine registered in hook slot 1893 if there is one, and otherwise calls
        /// __floatsidf_Orig. A registered hook fully replaces the original, and the original is not
        /// called after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1893)]
        public static void __floatsidf(CpuContext c, IMemory m) {
            // The slot is read again on every call, so a hook installed or cleared at run time
            // takes effect on the next call.
            Action<CpuContext, IMemory>? __f = __HookSlots[1893];
            if (__f != null) {
                __f(c, m);
                return;
            }
            __floatsidf_Orig(c, m);
        }

        /// <summary>
        /// Builds a two-word result from the signed 32-bit integer in A0 and returns the low word
        /// in V0 and the high word in V1. Zero gives V0 = V1 = 0. Other inputs are shifted left
        /// until bit 30 is the top set bit, and the shift count is subtracted from a field that
        /// starts at 1053. The normalised value is then handed to _dbl_shift_us through a two-word
        /// stack buffer at SP+24. The field is placed at bit 20 and up in the high word, together
        /// with the sign bit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void __floatsidf_Orig(CpuContext c, IMemory m) {
            PSMemory rdram = (PSMemory)m;
            uint __t0 = c.SP;
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -56, c.SP, __t0); }

            // S0 to S3 and RA are saved in the 56-byte frame and restored at the end, so the
            // caller's S registers remain unchanged.
            rdram.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 44u, c.S3); }

            // S3 holds the sign bit to OR into the high word. It stays 0 unless the input is
            // negative.
            c.S3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }

            rdram.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 40u, c.S2); }

            // S2 is the field that is counted down by one for each bit that A0 is shifted left.
            c.S2 = 1053u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }

            rdram.WriteU32(c.SP + 48u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 48u, c.RA); }

            rdram.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 36u, c.S1); }

            // Both branches save S0. Only a zero input also clears S0 and S1, which then become
            // the returned V0 and V1.
            if (c.A0 != 0u) {
                rdram.WriteU32(c.SP + 32u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }

            }
            else {
                rdram.WriteU32(c.SP + 32u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); }

                c.S0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }

                c.S1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }

            }
            if (c.A0 != 0u) {
                if ((int)c.A0 >= 0) {
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                }
                else {
                    c.V0 = 16711680u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                    // For a negative input, 0x80000000 goes into S3 and A0 is negated so that the
                    // shifts below work on the magnitude.
                    c.S3 = 2147483648u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }

                    uint __t1 = 0u;
                    uint __t2 = c.A0;
                    c.A0 = __t1 - __t2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 4, c.A0, __t1, __t2); }

                }
                // V0 becomes 0x00FFFFFF. Values at or below it enter the coarse loop, which shifts
                // by 4 bits at a time.
                uint __t3 = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, __t3); }

                uint __t5 = c.V0;
                uint __t4 = c.A0;
                c.V0 = (uint)((int)__t5 < (int)__t4 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, __t5, __t4); }

                if (c.V0 != 0u) {
                    c.V0 = 1073676288u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                }
                else {
                    c.V0 = 1073676288u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                    c.V1 = 16711680u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

                    uint __t6 = c.V1;
                    c.V1 = c.V1 | 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 65535, c.V1, __t6); }

                    // Each pass calls Interrupts.Poll and then shifts A0 left by 4. It stops as
                    // soon as A0 exceeds 0x00FFFFFF. The decrement after the loop accounts for the
                    // final shift, which skipped the in-loop decrement. Example with A0 = 1: six
                    // shifts give 0x01000000 and S2 = 1053 - 24 = 1029.
                    do {
                        Interrupts.Poll(c, m);
                        uint __t7 = c.A0;
                        c.A0 = c.A0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 4, c.A0, __t7); }

                        uint __t9 = c.V1;
                        uint __t8 = c.A0;
                        c.V0 = (uint)((int)__t9 < (int)__t8 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, __t9, __t8); }

                        if (c.V0 != 0u) break;
                        uint __t10 = c.S2;
                        c.S2 = c.S2 - 4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -4, c.S2, __t10); }

                    } while (true);
                    uint __t11 = c.S2;
                    c.S2 = c.S2 - 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -4, c.S2, __t11); }

                    c.V0 = 1073676288u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                }
                uint __t12 = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, __t12); }

                uint __t14 = c.V0;
                uint __t13 = c.A0;
                c.V0 = (uint)((int)__t14 < (int)__t13 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 4, c.V0, __t14, __t13); }

                // V0 = 0x3FFFFFFF. This step and the loop below shift one bit at a time until bit
                // 30 is set. Continuing A0 = 0x01000000 from above, six single shifts give
                // 0x40000000 and S2 = 1023.
                if (c.V0 != 0u) {
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                }
                else {
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                    c.V1 = 1073676288u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

                    uint __t15 = c.V1;
                    c.V1 = c.V1 | 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 65535, c.V1, __t15); }

                    do {
                        Interrupts.Poll(c, m);
                        uint __t16 = c.A0;
                        c.A0 = c.A0 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 1, c.A0, __t16); }

                        uint __t18 = c.V1;
                        uint __t17 = c.A0;
                        c.V0 = (uint)((int)__t18 < (int)__t17 ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 4, c.V0, __t18, __t17); }

                        if (c.V0 != 0u) break;
                        uint __t19 = c.S2;
                        c.S2 = c.S2 - 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -1, c.S2, __t19); }

                    } while (true);
                    uint __t20 = c.S2;
                    c.S2 = c.S2 - 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, -1, c.S2, __t20); }

                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                }
                // The buffer at SP+24 holds the low word 0 and, at SP+28, the normalised A0 as the
                // high word. A0 is set to point at the buffer.
                rdram.WriteU32(c.SP + 28u, c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 28u, c.A0); }

                uint __t21 = c.SP;
                c.A0 = c.SP + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 24, c.A0, __t21); }

                rdram.WriteU32(c.SP + 24u, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 24u, 0u); }

                // The value 10 is placed at SP+16 as a fifth, stack-passed argument. A1 = 1, and
                // A2/A3 carry copies of the buffer's two words.
                rdram.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }

                c.A2 = rdram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.SP + 24u, c.A2); }

                c.A3 = rdram.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 28u, c.A3); }

                c.A1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }

                c.RA = 2148450808u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }

                _dbl_shift_us(c, m);
                c.V0 = 4293853184u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

                // The high word is read back from SP+28 after the call, because _dbl_shift_us
                // receives the buffer's address and the result is taken from the buffer.
                c.V1 = rdram.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 28u, c.V1); }

                uint __t22 = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 65535, c.V0, __t22); }

                uint __t24 = c.V1;
                uint __t23 = c.V0;
                // The mask 0xFFEFFFFF clears bit 20 of the high word, which is the bit where S2's
                // field begins. This keeps that bit from being ORed into the field.
                c.V1 = __t24 & __t23;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, __t24, __t23); }

                uint __t26 = c.V1;
                uint __t25 = c.S3;
                c.S1 = __t26 | __t25;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 3, 19, c.S1, __t26, __t25); }

                uint __t27 = c.S2;
                // S2 is shifted to bit 20 and up and ORed into the high word together with the
                // sign. With S2 = 1023 this adds 0x3FF00000.
                c.V0 = c.S2 << 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 20, c.V0, __t27); }

                uint __t29 = c.S1;
                uint __t28 = c.V0;
                c.S1 = __t29 | __t28;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(17, 17, 2, c.S1, __t29, __t28); }

                // The low word of the result is also taken from the buffer after the call.
                c.S0 = rdram.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }

                // The masked high word is written back to the buffer. This store does not affect
                // the returned V0/V1.
                rdram.WriteU32(c.SP + 28u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 28u, c.V1); }

            }
            // The return values are copied out of S0/S1 before those registers are restored,
            // because the restore overwrites them.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }

            c.V1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 17, c.V1); }

            c.RA = rdram.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }

            c.S3 = rdram.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44u, c.S3); }

            c.S2 = rdram.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40u, c.S2); }

            c.S1 = rdram.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36u, c.S1); }

            c.S0 = rdram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32u, c.S0); }

            uint __t30 = c.SP;
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, __t30); }

        }

        /// <summary>
        /// Calls the routine registered in hook slot 1894 if one is set, and otherwise calls
        /// __ltdf2_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1894)]
        public static void __ltdf2(CpuContext c, IMemory m) {
            Action<CpuContext, IMemory>? __f = __HookSlots[1894];
            if (__f != null) {
                __f(c, m);
                return;
            }
            __ltdf2_Orig(c, m);
        }

    }
}
