/*
 * A group of recompiled MIPS routines that work on a structure whose base address arrives in A0,
 * returning results in V0 and reading or writing guest memory through PSMemory. The main-mode
 * setup first calls a function through a pointer. Only when that call returns zero does it write
 * state 1 at +70, two code-range addresses at +20 and +24, the low bytes of A1 and A2 at +81 and
 * +82, and an equality flag at +83. The _snd routine turns the state byte at +70 into a command
 * byte at +54, a data pointer at +44 and a count at +53, and _rcv uses the flag at +83 and the
 * state at +70 to make another indirect call, reset the state to 254 or return 1. Each public
 * entry point checks a hook slot before running its _Orig body, and while Pgxp.CpuTracking is on,
 * register and memory updates are mirrored to PgxpCpu by MIPS register number.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class nfs4_nfs4 {

        /// <summary>
        /// Needs a 0x28-byte stack frame because S0–S3 and RA must survive the indirect call. It
        /// returns V0 = 0 when the called function returns nonzero; otherwise it fills the
        /// structure fields and returns V0 = 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padSetMainMode_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint var_a0;
            uint var_s3;
            uint temp_v1;
            uint var_t0;
            uint temp_s2;
            uint temp_sp;
            uint temp_sp_2;
            // The old SP is kept so the PGXP Addi mirror can record both the source and result
            // values; the same pattern recurs before every tracked arithmetic step.
            temp_sp = c.SP;
            c.SP = c.SP - 0x28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, temp_sp); }
            memory.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            // S0 holds the structure base across the call, since A0 is not preserved by the callee
            // and is reused afterwards for a byte read.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            memory.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, c.S1); }
            memory.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); }
            memory.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            // V0 is loaded with an upper-half address, and the next read fetches a 32-bit function
            // pointer stored at a negative offset from it.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = memory.ReadU32(c.V0 - 28796u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 28796u, c.V0); }
            memory.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
            // A1 is kept in both S1 and S3: S1 supplies the byte stored at +81, and S3 supplies
            // the masked value used in the equality test.
            c.S3 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 17, c.S3); }
            // RA is set to the guest return address before dispatch, so the callee sees a normal
            // MIPS call; the call's result comes back in V0.
            c.RA = 2148558624;
            Dispatcher.Call(c, m, c.V0);
            // A nonzero result skips every field write, leaving the structure unchanged and
            // returning 0.
            if (c.V0 != 0) {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            } else {
                // The 0 is immediately overwritten, so this branch returns 1.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Reads the comparison byte at +228 before any field is written; it is only used
                // in the XOR below.
                c.A0 = memory.ReadU8(c.S0 + 228u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                c.V1 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // Sets the state byte at +70 to 1, which _snd and _rcv later test against 2 and 3.
                memory.WriteU8(c.S0 + 70u, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 70u, c.V1); }
                // Builds two 32-bit values in the same upper half (+0x6784 and +0x67D8) and stores
                // them at +20 and +24.
                c.V1 = 2148532224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                var_a0 = c.V1;
                c.V1 = c.V1 + 26500u /* 0x6784 */;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)26500, c.V1, var_a0); }
                memory.WriteU32(c.S0 + 20, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 20, c.V1); }
                c.V1 = 2148532224u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                var_t0 = c.V1;
                c.V1 = c.V1 + 26584u /* 0x67D8 */;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)26584, c.V1, var_t0); }
                memory.WriteU32(c.S0 + 24, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 24, c.V1); }
                var_s3 = c.S3;
                // Only the low byte of A1 takes part in the comparison, matching the single byte
                // later stored at +81.
                c.V1 = c.S3 & 0xFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 19, (ushort)255, c.V1, var_s3); }
                memory.WriteU8(c.S0 + 81, (byte)c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 81u, c.S1); }
                memory.WriteU8(c.S0 + 82, (byte)c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 82u, c.S2); }
                // XOR followed by "less than 1" produces 1 exactly when the two bytes are equal.
                // For example, A1 = 3 and byte 3 give 0, so the flag is 1; A1 = 2 and byte 3 give
                // 1, so the flag is 0.
                temp_v1 = c.V1;
                c.V1 = temp_v1 ^ c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 4, c.V1, temp_v1, c.A0); }
                temp_s2 = c.V1;
                c.V1 = c.V1 < 0x1u ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 3, (ushort)1, c.V1, temp_s2); }
                memory.WriteU8(c.S0 + 83, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 83u, c.V1); }
            }
            // The epilogue restores RA and S3–S0 from the same slots they were saved to, then
            // releases the 0x28-byte frame; both branches pass through it.
            c.RA = memory.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
            c.S3 = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            temp_sp_2 = c.SP;
            c.SP = c.SP + 0x28u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, temp_sp_2); }
        }

        /// <summary>
        /// If slot 2415 holds a replacement, it runs instead and the original body is skipped; the
        /// other HookSlot wrappers in this document follow the same pattern with their own slot
        /// numbers.
        /// </summary>
        [HookSlot(2415)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padSetMainMode_snd(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2415];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            _padSetMainMode_snd_Orig(c, m);
        }
        
        /// <summary>
        /// A leaf routine with no frame. It reads the state at +70 and writes the command fields
        /// only for states 2 and 3; any other state changes no memory and leaves V0 = 77.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padSetMainMode_snd_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint temp_a0;
            uint temp_a0_2;
            c.V1 = memory.ReadU8(c.A0 + 70u /* 0x46 */);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                // This 3 is overwritten by 68 before use.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 68u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
                temp_a0 = c.A0;
                // For state 2, the data pointer at +44 addresses the two bytes at +81 and +82
                // written by the main-mode setup, and +53 receives V1, which is 2 here.
                c.V0 = c.A0 + 81u /* 0x51 */;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)81, c.V0, temp_a0); }
                memory.WriteU32(c.A0 + 44u /* 0x2C */, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 44u /* 0x2C */, c.V0); }
                memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, c.V1); }
            } else {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // State 3 uses command 77, a pointer to +93 and a count of 6 at +53; V0 ends as 6.
                if (c.V1 == c.V0) {
                    c.V0 = 77u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
                    temp_a0_2 = c.A0;
                    c.V0 = c.A0 + 93u /* 0x5D */;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)93, c.V0, temp_a0_2); }
                    memory.WriteU32(c.A0 + 44u /* 0x2C */, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 44u /* 0x2C */, c.V0); }
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, c.V0); }
                } else {
                    // For any other state, only V0 is set, to 77, and the structure is not
                    // touched.
                    c.V0 = 77u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
            }
        }

        /// <summary>
        /// Hook wrapper for slot 2416; otherwise it falls through to _padSetMainMode_rcv_Orig.
        /// </summary>
        [HookSlot(2416)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padSetMainMode_rcv(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2416];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            _padSetMainMode_rcv_Orig(c, m);
        }
        
        /// <summary>
        /// Builds a 24-byte frame so RA survives the possible indirect call. It returns 0 on the
        /// call path, 0 after resetting the state, and 1 only when the flag is set and the state
        /// equals 2.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padSetMainMode_rcv_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint temp_sp;
            uint temp_sp_2;
            temp_sp = c.SP;
            c.SP = c.SP - 0x18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, temp_sp); }
            memory.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
            // The flag at +83 is 1 when the mode byte passed to the setup matched the byte at
            // +228, and 0 otherwise.
            c.V0 = memory.ReadU8(c.A0 + 83u /* 0x53 */);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            // A zero flag leads to a call through a second function pointer fetched the same way
            // as in the setup; the callee's V0 is then discarded in favour of 0.
            if (c.V0 == 0) {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = memory.ReadU32(c.V0 - 28820u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 28820u, c.V0); }
                c.RA = 2148558884u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = memory.ReadU8(c.A0 + 70u /* 0x46 */);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                // A flag set with any state other than 2 writes 254 to +70 and returns 0.
                if (c.V1 != c.V0) {
                    c.V0 = 254u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    memory.WriteU8(c.A0 + 70u /* 0x46 */, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 70u /* 0x46 */, c.V0); }
                    c.V0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                } else {
                    // When the state is 2, nothing is written and V0 ends as 1; the 254 is
                    // overwritten.
                    c.V0 = 254u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
            }
            // Restores RA and pops the 24-byte frame on all three paths.
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
            temp_sp_2 = c.SP;
            c.SP = c.SP + 0x18u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, temp_sp_2); }
        }

        /// <summary>
        /// Hook wrapper for slot 2417.
        /// </summary>
        [HookSlot(2417)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padCmdParaMode(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2417];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            _padCmdParaMode_Orig(c, m);
        }
        
        /// <summary>
        /// Stores command 67 at +54, points +44 at the byte at +36, stores A1's low byte there and
        /// sets +53 to 1, so V0 ends as 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void _padCmdParaMode_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint temp_a0;
            c.V0 = 67u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 + 36u /* 0x24 */;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)36, c.V0, temp_a0); }
            memory.WriteU32(c.A0 + 44u /* 0x2C */, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 44u /* 0x2C */, c.V0); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 36u /* 0x24 */, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 36u /* 0x24 */, c.A1); }
            memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, c.V0); }
        }

        /// <summary>
        /// Hook wrapper for slot 2418.
        /// </summary>
        [HookSlot(2418)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_80106858(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2418];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            func_80106858_Orig(c, m);
        }
        
        /// <summary>
        /// Stores command 69, a null pointer at +44 and a zero count at +53, so no data byte is
        /// attached; V0 ends as 69.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_80106858_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            c.V0 = 69u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
            memory.WriteU32(c.A0 + 44u /* 0x2C */, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 44u /* 0x2C */, 0u); }
            memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)0u);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, 0u); }
        }

        /// <summary>
        /// Hook wrapper for slot 2419.
        /// </summary>
        [HookSlot(2419)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_8010686C(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2419];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            func_8010686C_Orig(c, m);
        }
        
        /// <summary>
        /// Same layout as _padCmdParaMode_Orig but with command 76: one byte from A1 at +36, a
        /// pointer to it at +44 and a count of 1.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_8010686C_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint temp_a0;
            c.V0 = 76u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 + 36u /* 0x24 */;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)36, c.V0, temp_a0); }
            memory.WriteU32(c.A0 + 44u /* 0x2C */, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 44u /* 0x2C */, c.V0); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 36u /* 0x24 */, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 36u /* 0x24 */, c.A1); }
            memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, c.V0); }
        }

        /// <summary>
        /// Hook wrapper for slot 2420.
        /// </summary>
        [HookSlot(2420)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_8010688C(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2420];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            func_8010688C_Orig(c, m);
        }
        
        /// <summary>
        /// Same single-byte layout with command 70 at +54.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_8010688C_Orig(CpuContext c, IMemory m) {
            var memory = (PSMemory)m;
            uint temp_a0;
            c.V0 = 70u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 54u /* 0x36 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 54u /* 0x36 */, c.V0); }
            temp_a0 = c.A0;
            c.V0 = c.A0 + 36u /* 0x24 */;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)36, c.V0, temp_a0); }
            memory.WriteU32(c.A0 + 44u /* 0x2C */, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 44u /* 0x2C */, c.V0); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.A0 + 36u /* 0x24 */, (byte)c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 36u /* 0x24 */, c.A1); }
            memory.WriteU8(c.A0 + 53u /* 0x35 */, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 53u /* 0x35 */, c.V0); }
        }

        /// <summary>
        /// Hook wrapper for slot 2421, dispatching to func_801068AC_Orig when no replacement is
        /// registered.
        /// </summary>
        [HookSlot(2421)]
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public unsafe static void func_801068AC(CpuContext c, IMemory m) {
            var __hook_method = __HookSlots[2421];
            if (__hook_method != null) {
                __hook_method(c, m);
                return;
            }
            func_801068AC_Orig(c, m);
        }
        
    }
}
