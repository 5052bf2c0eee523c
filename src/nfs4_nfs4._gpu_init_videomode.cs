/*
 * Emulated routines operate on a CpuContext register file and a PSMemory view, passing arguments
 * in A0–A3 and results in V0 in the MIPS manner. Two entry points first check __HookSlots and run
 * a registered delegate instead of the built-in body when one is set. _gpu_check_timeout_Orig
 * calls VSync_nfs4, then decides from a limit word and a retry counter whether a timeout has
 * occurred; on timeout it calls func_801053A8 and resets several words between two
 * SetIntrMask_nfs4 calls. _gpu_init_videomode_Orig writes control words through stored pointers
 * and returns 0, 1 or 2 depending on a status word and on A0. Both read words at fixed offsets
 * from one shared base address, and many of those words are pointers that are dereferenced in a
 * second step. Each guarded Pgxp call mirrors the preceding register or memory step to the tracker
 * when CpuTracking is on, so each pair must stay together and in order.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Dispatcher for slot 1972. A non-null delegate replaces _gpu_init_videomode_Orig completely,
    /// and the built-in body does not run. With no delegate, the original runs on the same context
    /// and memory. NoInlining keeps the dispatcher a separate call target.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1972)]
    public static void _gpu_init_videomode(CpuContext c, IMemory m)
    {
        // The slot is read once into a local, so the null check and the call use the same delegate
        // even if the slot changes in between.
        var callSlot = __HookSlots[1972];
        if (callSlot != null)
        {
            callSlot(c, m);
            return;
        }
        _gpu_init_videomode_Orig(c, m);
    }

    /// <summary>
    /// The result is left in V0: uint.MaxValue after a timeout, 0 otherwise. The 32-byte frame
    /// holds the saved RA at SP+24 and the fifth argument for func_801053A8 at SP+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _gpu_check_timeout_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory) m;
        const uint frame = 32u;
        var ret = c.SP;
        c.SP -= frame;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, ret);
        // RA is saved because every call below overwrites c.RA. It is restored from this slot just
        // before the frame is popped.
        memory.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(31, c.SP + 24, c.RA);
        // All ones is the single argument passed to VSync_nfs4.
        c.A0 = unchecked(uint.MaxValue);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(4, c.A0);
        // Before each call, RA is loaded with the emulated return address, as a jump-and-link
        // instruction would do.
        c.RA = 2148467864u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(31, c.RA);
        VSync_nfs4(c,m);
        c.V1 = 2148663296u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(3, c.V1);
        // The word at base+19144 is compared, as a signed value, with the V0 that VSync_nfs4 left.
        // For example, a word of 100 against a V0 of 150 gives V1 = 1, which leaves timedOut true
        // without touching the counter.
        c.V1 = (uint)memory.ReadU32(c.V1 + 19144);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(3, c.V1 + 19144, c.V1);
        {
            var val0 = c.V1; var val1 = c.V0;
            c.V1 = (int) val0 < (int) val1 ? 1u : 0;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Slt(3, 3, 2, c.V1, val0, val1);
        }
        var timedOut = true;
        // This branch is taken only when the stored word is not below V0. Here the retry counter
        // at base+19148 decides the outcome, and it is incremented as a side effect.
        if (c.V1 == 0)
        {
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            {
                var val0 = c.V1;
                c.V1 = c.V1 + 19148u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(3, 3, 19148, c.V1, val0);
            }
            c.V0 = (uint)memory.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            // The old counter value is kept in A0 for the limit test, and the incremented value is
            // written back.
            c.A0 = c.V0;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Move(4, 2, c.A0);
            {
                var val0 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, val0);
            }
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            // The test is strict and signed against 983040. An old value of 983040 does not time
            // out, while 983041 does, leaving the counter at 983042. A counter that has grown past
            // int.MaxValue reads as negative and does not time out.
            c.V0 = 983040u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            {
                var val0 = c.V0; var val1 = c.A0;
                c.V0 = (int) val0 < (int) val1 ? 1u : 0;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Slt(2, 2, 4, c.V0, val0, val1);
            }
            timedOut = c.V0 != 0;
        }
        if (timedOut)
        {
            // The timeout path builds the arguments for func_801053A8 from pointers and words
            // around the base.
            c.A2 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(6, c.A2);
            c.A2 = (uint)memory.ReadU32(c.A2 + 19092);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(6, c.A2 + 19092, c.A2);
            c.A0 = 2147811328u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(4, c.A0);
            {
                var val0 = c.A0;
                // A0 becomes 2147811328 + 30268 = 2147841596. This address is passed as the first
                // argument.
                c.A0 = c.A0 + 30268u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Addi(4, 4, 30268, c.A0, val0);
            }
            c.V0 = (uint)memory.ReadU32(c.A2);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.A2, c.V0);
            c.A1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(5, c.A1);
            c.A1 = (uint)memory.ReadU32(c.A1 + 19124);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(5, c.A1 + 19124, c.A1);
            c.V0 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)memory.ReadU32(c.V0 + 19096);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V0 + 19096, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19128);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19128, c.V1);
            // V0 is the word that the pointer at base+19096 refers to. It is stored at SP+16 as
            // the fifth argument.
            c.V0 = (uint)memory.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            {
                var val0 = c.A1; var val1 = c.V1;
                // A1 is word base+19124 minus word base+19128, reduced to 0–63 by the mask below.
                // For example, 70 − 3 = 67 gives 3. A smaller minuend wraps: 2 − 5 gives
                // 4294967293, and masking that gives 61.
                c.A1 = val0 - val1;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Sub(5, 5, 3, c.A1, val0, val1);
            }
            memory.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)memory.ReadU32(c.V0 + 19104);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V0 + 19104, c.V0);
            // A2 stops being a pointer here and is replaced by the word it refers to.
            c.A2 = (uint)memory.ReadU32(c.A2);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(6, c.A2, c.A2);
            // A3 is the word that the pointer stored at base+19104 refers to.
            c.A3 = (uint)memory.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(7, c.V0, c.A3);
            {
                var val0 = c.A1;
                c.A1 = c.A1 & 63u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Andi(5, 5, 63, c.A1, val0);
            }
            c.RA = 2148468012u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(31, c.RA);
            func_801053A8(c,m);
            // SetIntrMask_nfs4 is called with 0. Whatever it leaves in V0 is saved at base+19140
            // and passed back to the second call, so the writes in between run between the two
            // calls.
            c.A0 = 0u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2148468020u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(31, c.RA);
            SetIntrMask_nfs4(c,m);
            c.At = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(1, c.At);
            // Zeroing base+19128 and reading it back sets base+19124 to the same 0. Both words
            // then match, so the next A1 difference starts from 0.
            memory.WriteU32(c.At + 19128, 0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(0, c.At + 19128, 0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19128);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19128, c.V1);
            c.At = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 19140, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.At + 19140, c.V0);
            c.At = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(1, c.At);
            memory.WriteU32(c.At + 19124, c.V1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(3, c.At + 19124, c.V1);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19104);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19104, c.V1);
            // The value 1025 is written through the pointer held at base+19104.
            c.V0 = 1025u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19120);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19120, c.V1);
            // This is a read-modify-write that sets the bit with value 2048 in the word the
            // base+19120 pointer refers to, leaving the other bits unchanged.
            c.V0 = (uint)memory.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            {
                var val0 = c.V0;
                c.V0 = c.V0 | 2048u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Ori(2, 2, 2048, c.V0, val0);
            }
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19092);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            // Two values are written through the same pointer at base+19092 as separate stores, in
            // this order: 33554432 first, then 16777216.
            c.V0 = 33554432u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19092);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            c.V0 = 16777216u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            memory.WriteU32(c.V1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.V1, c.V0);
            c.A0 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(4, c.A0);
            // A0 is reloaded from base+19140, which holds the V0 saved from the first
            // SetIntrMask_nfs4 call.
            c.A0 = (uint)memory.ReadU32(c.A0 + 19140);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(4, c.A0 + 19140, c.A0);
            c.RA = 2148468144u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(31, c.RA);
            SetIntrMask_nfs4(c,m);
            // The timeout result is uint.MaxValue, which is −1 when read as signed.
            c.V0 = unchecked(uint.MaxValue);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 0u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Move(2, 0, c.V0);
        }
        // RA and SP are restored on both paths, so the caller gets its frame back unchanged.
        c.RA = (uint)memory.ReadU32(c.SP + 24);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(31, c.SP + 24, c.RA);
        var spv = c.SP;
        c.SP += frame;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, spv);
    }

    /// <summary>
    /// Uses no stack frame and makes no calls. It reads A0 as its argument and returns in V0: 0
    /// when the masked status word is not 2, 1 when it is 2 and the A0 bit with value 8 is clear,
    /// and 2 when that bit is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void _gpu_init_videomode_Orig(CpuContext c, IMemory m)
    {
        var memory = (PSMemory) m;
        // 268435456 | 7 = 268435463 is written through the pointer at base+19092 before any
        // branch, so it is written on every path.
        c.V1 = 268435456u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V0 = 2148663296u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V0 = (uint)memory.ReadU32(c.V0 + 19092);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
        {
            var val0 = c.V1;
            c.V1 = c.V1 | 7u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Ori(3, 3, 7, c.V1, val0);
        }
        memory.WriteU32(c.V0, c.V1);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Sw(3, c.V0, c.V1);
        c.A1 = 2148663296u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(5, c.A1);
        // A1 keeps the pointer from base+19088 for the write on the not-2 path.
        c.A1 = (uint)memory.ReadU32(c.A1 + 19088);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(5, c.A1 + 19088, c.A1);
        // The mask 16711680 | 65535 = 16777215 keeps the low 24 bits of the status word. For
        // example, a word of 4278190082 masks down to 2 and takes the equal branch.
        c.V1 = 16711680u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V0 = (uint)memory.ReadU32(c.A1);
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
        {
            var val0 = c.V1;
            c.V1 = c.V1 | 65535u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Ori(3, 3, 65535, c.V1, val0);
        }
        {
            var val0 = c.V0; var val1 = c.V1;
            c.V0 = val0 & val1;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, val0, val1);
        }
        c.V1 = 2u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1)
        {
            c.V1 = 3774873600u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 3774873600u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            // On the not-2 path, the low 14 bits (mask 16383) of the word at the base+19092
            // pointer are combined with 3774873600 | 4096 = 3774877696. The result is written
            // through A1. For example, low bits of 300 give 3774877996.
            c.V0 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = (uint)memory.ReadU32(c.V0 + 19092);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V0 + 19092, c.V0);
            c.V0 = (uint)memory.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
            {
                var val0 = c.V1;
                c.V1 = c.V1 | 4096u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Ori(3, 3, 4096, c.V1, val0);
            }
            {
                var val0 = c.V0;
                c.V0 = c.V0 & 16383u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Andi(2, 2, 16383, c.V0, val0);
            }
            {
                var val0 = c.V0; var val1 = c.V1;
                c.V0 = val0 | val1;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, val0, val1);
            }
            memory.WriteU32(c.A1, c.V0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(2, c.A1, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            // The word is read back through the base+19088 pointer into V1 after the write. The
            // result on this path is 0.
            c.V1 = (uint)memory.ReadU32(c.V1 + 19088);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19088, c.V1);
            c.V0 = 0u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Move(2, 0, c.V0);
            c.V1 = (uint)memory.ReadU32(c.V1);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1, c.V1);
            return;
        }
        {
            // A0 still holds the caller's argument at this point, because nothing earlier in this
            // method writes it.
            var val0 = c.A0;
            c.V0 = c.A0 & 8u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Andi(2, 4, 8, c.V0, val0);
        }
        if (c.V0 == 0)
        {
            c.A0 = 150994944u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            // When the bit is set, 150994944 | 1 = 150994945 is written through the base+19092
            // pointer and 2 is returned.
            c.A0 = 150994944u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(4, c.A0);
            {
                var val0 = c.A0;
                c.A0 = c.A0 | 1u;
                if (Pgxp.Pgxp.CpuTracking)
                    Pgxp.PgxpCpu.Ori(4, 4, 1, c.A0, val0);
            }
            c.V1 = 2148663296u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)memory.ReadU32(c.V1 + 19092);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Lw(3, c.V1 + 19092, c.V1);
            c.V0 = 2u;
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.V1, c.A0);
            if (Pgxp.Pgxp.CpuTracking)
                Pgxp.PgxpCpu.Sw(4, c.V1, c.A0);
            return;
        }
        // When the bit is clear, A0 is loaded with 150994944 but not stored, and the result is 1.
        c.V0 = 1u;
        if (Pgxp.Pgxp.CpuTracking)
            Pgxp.PgxpCpu.Const(2, c.V0);
    }

    /// <summary>
    /// Dispatcher for slot 1973, following the same pattern: a non-null delegate runs instead of
    /// DrawOTag2_nfs4_Orig and returns immediately.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1973)]
    public static void DrawOTag2_nfs4(CpuContext c, IMemory m)
    {
        var callSlot = __HookSlots[1973];
        if (callSlot != null)
        {
            callSlot(c, m);
            return;
        }
        DrawOTag2_nfs4_Orig(c, m);
    }
}
