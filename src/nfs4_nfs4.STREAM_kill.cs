/*
 * Tears down a stream in emulated memory. STREAM_kill lets a hook installed in slot 2245 replace
 * it; otherwise STREAM_kill_Orig runs the translated routine on the shared CpuContext registers
 * and the PSMemory stack. The routine resolves the handle in A0 through validatehandle, cancels
 * queued requests with STREAM_cancelrequest, then frees requests with freerequest. It then clears
 * one word in each table entry, releases buffer usage through decbufferusage and rewrites the
 * buffer block headers between two ring pointers. Each register or memory step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on, and STREAM_get uses the same hook-or-original dispatch for
 * slot 2246.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Entry point for the stream teardown: a non-null delegate in __HookSlots[2245] fully
        /// replaces the routine, so the original body runs only when no hook is set.
        /// </summary>
        [HookSlot(2245)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_kill(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[2245];
            if (__hook != null) { __hook(c, m); return; }
            STREAM_kill_Orig(c, m);
        }
        
        /// <summary>
        /// Keeps the register convention of the translated routine: the handle comes in A0, callees
        /// get their arguments in A0 to A2, and S0 and RA are preserved through a 32-byte stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_kill_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory.
            PSMemory __ps = (PSMemory)m;
            
            // The frame holds two out-slots for validatehandle at SP+16 and SP+20, and the saved
            // S0 and RA at SP+24 and SP+28.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)-32), c.SP, c.SP + 32);
            __ps.WriteU32(c.SP + 24, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 keeps the caller's handle, because the later calls to STREAM_cancelrequest need
            // it after A0 has been overwritten.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // A1 and A2 point validatehandle at the two out-slots; the stream pointer read later
            // from SP+16 comes from this call.
            c.A1 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, ((short)16), c.A1, c.SP);
            __ps.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            c.A2 = c.SP + 20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, ((short)20), c.A2, c.SP);
            c.RA = 2148524496;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            validatehandle(c, m);
            
            // A nonzero V0 from validatehandle skips all teardown and goes straight to the
            // epilogue.
            if (c.V0 != 0) goto L_800CE080;
            c.V0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            // The word at stream+84 is the head of a request list; when it is zero, the routine
            // exits without touching anything else.
            c.A1 = __ps.ReadU32(c.V0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 84u, c.A1);
            if (c.A1 == 0) goto L_800CE080;
            goto L_800CDECC;
// Cancel loop: each pass passes the handle and the word stored at the head node to
// STREAM_cancelrequest, then rereads the head from stream+84.
L_800CDE9C:
            Interrupts.Poll(c, m);
            c.A1 = __ps.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148524548;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            STREAM_cancelrequest(c, m);
            c.V0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            c.A1 = __ps.ReadU32(c.V0 + 84);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 84u, c.A1);
// Computing V0 - 1 < 2 unsigned is true only when the head's state word at +4 is 1 or 2. A state
// of 0 wraps to 0xFFFFFFFF and fails the test, so only those two states keep the cancel loop
// going.
L_800CDECC:
            c.V0 = __ps.ReadU32(c.A1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 4, c.V0);
            { uint __a_2 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)-1), c.V0, __a_2); }
            { uint __a_2 = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, ((ushort)2), c.V0, __a_2); }
            if (c.V0 != 0) goto L_800CDE9C;
            goto L_800CDEF0;
// Free loop: each pass frees the request at stream+76, relying on freerequest to move that pointer
// forward.
L_800CDEE8:
            Interrupts.Poll(c, m);
            c.A1 = __ps.ReadU32(c.A0 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 76u, c.A1);
            c.RA = 2148524608;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            freerequest(c, m);
L_800CDEF0:
            c.A0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.V1 = __ps.ReadU32(c.A0 + 76);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 76u, c.V1);
            c.V0 = __ps.ReadU32(c.A0 + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 80u, c.V0);
            // Requests are freed until stream+76 equals stream+80, and both words are reread on
            // every pass.
            if (c.V1 != c.V0) goto L_800CDEE8;
            c.V0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            // Once the free loop has finished, the node at stream+80 gets the value 4 in its state
            // word at +4.
            c.V1 = __ps.ReadU32(c.V0 + 80);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 80u, c.V1);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            __ps.WriteU32(c.V1 + 4, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
            c.V0 = __ps.ReadU32(c.A1 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 28u, c.V0);
            // The entry count at stream+28 is compared as signed, so a count of zero or less skips
            // the clearing loop.
            if ((int)c.V0 > 0) goto L_800CDFDC;
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            goto L_800CE008;
L_800CDFDC:
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            { uint __a_2 = c.A0; c.V1 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, __a_2); }
// Entries are 16 bytes apart from the base at stream+24, and the word at offset 8 of each is
// zeroed. With a count of 3, the words at base+8, base+24 and base+40 are cleared.
L_800CDF74:
            Interrupts.Poll(c, m);
            c.V0 = __ps.ReadU32(c.A1 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 24u, c.V0);
            c.A1 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 16, c.A1);
            { uint __a_2 = c.V1; uint __b_2 = c.V0; c.V1 = __a_2 + __b_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a_2, __b_2); }
            __ps.WriteU32(c.V1 + 8, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8u, 0u);
            c.V0 = __ps.ReadU32(c.A1 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 28u, c.V0);
            { uint __a_2 = c.A0; c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, ((short)1), c.A0, __a_2); }
            { uint __a_2 = c.A0; uint __b_2 = c.V0; c.V0 = ((int)__a_2 < (int)__b_2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, __a_2, __b_2); }
            { uint __a_2 = c.A0; c.V1 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, __a_2); }
            if (c.V0 != 0) goto L_800CDF74;
L_800CE008:
            c.A0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            // decbufferusage is given the stream in A0 and the word at stream+60 in A1.
            c.A1 = __ps.ReadU32(c.A0 + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 60u, c.A1);
            c.RA = 2148524736;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            decbufferusage(c, m);
            c.A0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            // The block walk runs from stream+64 up to stream+68; equal pointers skip it.
            c.V1 = __ps.ReadU32(c.A0 + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 64u, c.V1);
            c.V0 = __ps.ReadU32(c.A0 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 68u, c.V0);
            if (c.V1 == c.V0) goto L_800CE068;
            c.A3 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // LUI plus ORI builds the mask 0x00FFFFFF, A3 holds 0xFFFFFFFF and A2 holds
            // 0xFFFFFFFE.
            c.A1 = 16711680;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            { uint __a_4 = c.A1; c.A1 = c.A1 | 65535; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, ((ushort)65535), c.A1, __a_4); }
            c.A2 = 4294967294u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
L_800CE034:
            Interrupts.Poll(c, m);
            c.V0 = __ps.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // A header whose first word is 0xFFFFFFFF sends the cursor back to the address stored
            // at stream+32 instead of advancing it.
            if (c.V0 == c.A3)
            {
                c.V1 = __ps.ReadU32(c.A0 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 32u, c.V1);
            }
            else
            {
                // For any other block, the first word is overwritten with 0xFFFFFFFE and the
                // second word has its top byte cleared. The cursor then advances by the remaining
                // size, so a header word of 0x03000100 becomes 0x00000100 and the cursor moves 256
                // bytes.
                c.V0 = __ps.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
                __ps.WriteU32(c.V1, c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V1, c.A2);
                { uint __a_2 = c.V0; uint __b_2 = c.A1; c.V0 = __a_2 & __b_2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 5, c.V0, __a_2, __b_2); }
                __ps.WriteU32(c.V1 + 4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                { uint __a_2 = c.V1; uint __b_2 = c.V0; c.V1 = __a_2 + __b_2; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __a_2, __b_2); }
            }
            // The end pointer at stream+68 is reread on every pass rather than cached.
            c.A0 = __ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16, c.A0);
            c.V0 = __ps.ReadU32(c.A0 + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 68u, c.V0);
            if (c.V1 != c.V0) goto L_800CE034;
L_800CE068:
            c.V1 = __ps.ReadU32(c.A0 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 40u, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) goto L_800CE080;
            __ps.WriteU32(c.A0 + 40, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 40u, 0u);
// Every exit path, including the early failures, restores RA and S0 and releases the 32-byte
// frame.
L_800CE080:
            c.RA = __ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S0 = __ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)32), c.SP, c.SP - 32);
        }
        
        /// <summary>
        /// When the slot 2246 delegate is null, STREAM_get falls back to STREAM_get_Orig with the
        /// same context and memory.
        /// </summary>
        [HookSlot(2246)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void STREAM_get(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> __hook = __HookSlots[2246];
            if (__hook != null) { __hook(c, m); return; }
            STREAM_get_Orig(c, m);
        }
    }
}
