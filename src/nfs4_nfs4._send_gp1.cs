/*
 * Emulated CPU routines that pass words to addresses read from pointers stored at 0x80124A90
 * through 0x80124AA0. They take arguments in the CpuContext registers (A0, A1, A2), return results
 * in V0, and do every load and store through PSMemory. Each public method first checks its
 * __HookSlots entry; when a delegate is installed it runs only that delegate, otherwise it calls
 * the matching _Orig body. _send_gp1 also keeps the low byte of each word it sends in a byte table
 * at 0x8013FE34, indexed by the word's top byte, and _get_gp1 reads that table back. _que_ref
 * forwards to _gpu_que_push with a rearranged argument list.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1960)]
        public static void _send_gp1(CpuContext c, IMemory m) {
            // A non-null delegate in slot 1960 replaces the whole body: it receives the same
            // context and memory, and _send_gp1_Orig is not run unless the delegate calls it.
            if (__HookSlots[1960] is {} __hook) {
                __hook(c, m);
                return;
            }
            _send_gp1_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _send_gp1_Orig(CpuContext c, IMemory m_Base) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory m = (PSMemory)m_Base;
            c.V0 = 0x80120000U;
            // When tracking is on, each step is followed by a PgxpCpu call that names the written
            // register by number (0x2 for V0) and gives the value it now holds.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            // V0 now holds the pointer stored at 0x80124A94, and A0 is stored to the address that
            // pointer names, not to 0x80124A94 itself.
            c.V0 = m.ReadU32(c.V0 + 0x4A94U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A94U, c.V0); }
            m.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x4, c.V0, c.A0); }
            uint fv_a0 = c.A0;
            // The top byte of the sent word selects the table slot, e.g. A0 = 0x03000001 gives V0
            // = 3.
            c.V0 = c.A0 >>> 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(0x2, 0x4, 0x18, c.V0, fv_a0); }
            c.At = 0x80140000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x1, c.At); }
            uint fv_at = c.At;
            uint fv_v0 = c.V0;
            c.At = fv_at + fv_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x1, 0x1, 0x2, c.At, fv_at, fv_v0); }
            // 0x80140000 + 0xFFFFFE34 wraps to 0x8013FE34, so in the example the byte 0x01 goes to
            // 0x8013FE37; only the low 8 bits of A0 are kept.
            m.WriteU8(c.At + 0xFFFFFE34U, ((byte)(c.A0)));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.At + 0xFFFFFE34U, c.A0); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1961)]
        public static void _get_gp1(CpuContext c, IMemory m) {
            if (__HookSlots[1961] is {} __hook) {
                __hook(c, m);
                return;
            }
            _get_gp1_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _get_gp1_Orig(CpuContext c, IMemory m_Base) {
            PSMemory m = (PSMemory)m_Base;
            c.V0 = 0x80140000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            uint fv_v0 = c.V0;
            uint fv_a0 = c.A0;
            c.V0 = fv_v0 + fv_a0;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(0x2, 0x2, 0x4, c.V0, fv_v0, fv_a0); }
            // Reads the byte _send_gp1 last stored for index A0, e.g. A0 = 3 reads 0x8013FE37.
            // Indices 0 to 255 stay within the slots _send_gp1 can write, and the byte is
            // zero-extended into V0.
            c.V0 = m.ReadU8(c.V0 + 0xFFFFFE34U);
            // Byte loads are not tracked by value, so V0's tracked value is invalidated instead.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(0x2); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1962)]
        public static void _send_gp0(CpuContext c, IMemory m) {
            if (__HookSlots[1962] is {} __hook) {
                __hook(c, m);
                return;
            }
            _send_gp0_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _send_gp0_Orig(CpuContext c, IMemory m_Base) {
            PSMemory m = (PSMemory)m_Base;
            uint fv_a1 = c.A1;
            // A2 is the countdown, set one below the word count in A1, so the loop ends when it
            // drops to 0xFFFFFFFF.
            c.A2 = c.A1 - 0x1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x6, 0x5, ((short)(-1)), c.A2, fv_a1); }
            c.V1 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x3, c.V1); }
            c.V1 = m.ReadU32(c.V1 + 0x4A94U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x3, c.V1 + 0x4A94U, c.V1); }
            c.V0 = 0x4000000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            // Both branches first store 0x04000000 through the pointer at 0x80124A94; with A1 = 0
            // nothing else is sent and no source word is read.
            if (c.A1 == 0U) {
                m.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x2, c.V1, c.V0); }
            } else {
                m.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x2, c.V1, c.V0); }
                // A1 is reused as the stop value -1, so the caller's count is not kept in A1.
                c.A1 = 0xFFFFFFFFU;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(0x5, c.A1); }
                while (true) {
                    // Interrupts are polled once per word, so a long transfer still lets pending
                    // interrupts run.
                    Interrupts.Poll(c, m);
                    c.V1 = m.ReadU32(c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x3, c.A0, c.V1); }
                    uint fv_a0 = c.A0;
                    c.A0 = c.A0 + 0x4U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x4, 0x4, ((short)(0x4)), c.A0, fv_a0); }
                    c.V0 = 0x80120000U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
                    // The destination pointer is reloaded from 0x80124A90 for every word.
                    c.V0 = m.ReadU32(c.V0 + 0x4A90U);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A90U, c.V0); }
                    uint fv_a2 = c.A2;
                    c.A2 = c.A2 - 0x1U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x6, 0x6, ((short)(-1)), c.A2, fv_a2); }
                    // Breaking before the store leaves the last word to the store after the loop,
                    // so exactly A1 words are written. Trace A1 = 2: A2 starts at 1; the first
                    // pass reads w0, A2 becomes 0 and w0 is stored; the second pass reads w1, A2
                    // becomes -1 and breaks, and the store after the loop sends w1.
                    if (c.A2 == c.A1) {
                        break;
                    }
                    m.WriteU32(c.V0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x3, c.V0, c.V1); }
                }
                m.WriteU32(c.V0, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x3, c.V0, c.V1); }
            }
            // Returns 0 in V0 in both cases; A0 is left pointing just past the last word read.
            c.V0 = 0x0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x2, 0x0, c.V0); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1963)]
        public static void _gpu_dma_chain(CpuContext c, IMemory m) {
            if (__HookSlots[1963] is {} __hook) {
                __hook(c, m);
                return;
            }
            _gpu_dma_chain_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _gpu_dma_chain_Orig(CpuContext c, IMemory m_Base) {
            PSMemory m = (PSMemory)m_Base;
            c.V1 = 0x4000000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x3, c.V1); }
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V0 = m.ReadU32(c.V0 + 0x4A94U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A94U, c.V0); }
            uint fv_v1a = c.V1;
            c.V1 = c.V1 | 0x2U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(0x3, 0x3, ((ushort)(2)), c.V1, fv_v1a); }
            // Writes 0x04000002 through the pointer at 0x80124A94.
            m.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x3, c.V0, c.V1); }
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V0 = m.ReadU32(c.V0 + 0x4A98U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A98U, c.V0); }
            // A0 is passed on unchanged as the word stored through the pointer at 0x80124A98.
            m.WriteU32(c.V0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x4, c.V0, c.A0); }
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V0 = m.ReadU32(c.V0 + 0x4A9CU);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A9CU, c.V0); }
            c.V1 = 0x1000000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x3, c.V1); }
            // Stores zero through the pointer at 0x80124A9C before the last store.
            m.WriteU32(c.V0, 0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x0, c.V0, 0U); }
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V0 = m.ReadU32(c.V0 + 0x4AA0U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4AA0U, c.V0); }
            uint fv_v1b = c.V1;
            c.V1 = c.V1 | 0x401U;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(0x3, 0x3, ((ushort)(1025)), c.V1, fv_v1b); }
            // The store of 0x01000401 through the pointer at 0x80124AA0 comes after the other
            // three; V0 is left holding that pointer, not a status.
            m.WriteU32(c.V0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x3, c.V0, c.V1); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1964)]
        public static void _get_gpuinfo(CpuContext c, IMemory m) {
            if (__HookSlots[1964] is {} __hook) {
                __hook(c, m);
                return;
            }
            _get_gpuinfo_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _get_gpuinfo_Orig(CpuContext c, IMemory m_Base) {
            PSMemory m = (PSMemory)m_Base;
            c.V0 = 0x10000000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V1 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x3, c.V1); }
            c.V1 = m.ReadU32(c.V1 + 0x4A94U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x3, c.V1 + 0x4A94U, c.V1); }
            uint fv_a0 = c.A0;
            uint fv_v0 = c.V0;
            // Sets bit 28 on the caller's value, e.g. A0 = 7 sends 0x10000007, and A0 keeps the
            // combined value.
            c.A0 = fv_a0 | fv_v0;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(0x4, 0x4, 0x2, c.A0, fv_a0, fv_v0); }
            m.WriteU32(c.V1, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x4, c.V1, c.A0); }
            c.V0 = 0x80120000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x2, c.V0); }
            c.V0 = m.ReadU32(c.V0 + 0x4A90U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0 + 0x4A90U, c.V0); }
            c.V1 = 0xFF0000U;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(0x3, c.V1); }
            // This is the second of two loads: first the pointer at 0x80124A90, then the word it
            // names, read only after the store above.
            c.V0 = m.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x2, c.V0, c.V0); }
            uint fv_v1 = c.V1;
            c.V1 = c.V1 | 0xFFFFU;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(0x3, 0x3, ((ushort)(65535)), c.V1, fv_v1); }
            uint fv_info = c.V0;
            uint fv_mask = c.V1;
            // The mask 0x00FFFFFF keeps only the low 24 bits, e.g. a read of 0xAB123456 returns
            // 0x00123456 in V0.
            c.V0 = fv_info & fv_mask;
            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(0x2, 0x2, 0x3, c.V0, fv_info, fv_mask); }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1965)]
        public static void _que_ref(CpuContext c, IMemory m) {
            if (__HookSlots[1965] is {} __hook) {
                __hook(c, m);
                return;
            }
            _que_ref_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void _que_ref_Orig(CpuContext c, IMemory m_Base) {
            PSMemory m = (PSMemory)m_Base;
            uint fv_sp = c.SP;
            // The 24-byte frame is used only to save the return address at SP+0x10, because the
            // call below overwrites RA.
            c.SP = c.SP - 0x18U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x1D, 0x1D, ((short)(-24)), c.SP, fv_sp); }
            m.WriteU32(c.SP + 0x10U, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0x1F, c.SP + 0x10U, c.RA); }
            // The third argument moves to A3 and A2 becomes 0, while A0 and A1 pass unchanged to
            // _gpu_que_push.
            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x7, 0x6, c.A3); }
            c.A2 = 0x0U;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(0x6, 0x0, c.A2); }
            c.RA = 0x800EFCA8U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(0x1F, c.RA); }
            _gpu_que_push(c, m);
            // RA and SP are restored after the call; V0 and V1 hold whatever _gpu_que_push left
            // there.
            c.RA = m.ReadU32(c.SP + 0x10U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(0x1F, c.SP + 0x10U, c.RA); }
            uint fv_spSaved = c.SP;
            c.SP = c.SP + 0x18U;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(0x1D, 0x1D, ((short)(24)), c.SP, fv_spSaved); }
        } 
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot (1966)]
        public static void _gpu_que_push(CpuContext c, IMemory m) {
            // As with the other slots, a delegate in slot 1966 runs in place of
            // _gpu_que_push_Orig.
            if (__HookSlots[1966] is {} __hook) {
                __hook(c, m);
                return;
            }
            _gpu_que_push_Orig(c, m);
        }
}
}
