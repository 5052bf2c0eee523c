/*
 * Walks a zero-terminated list of object addresses, stored as 32-bit words starting 16 bytes into
 * the object passed in A0. For each element it makes an indirect call chosen through the table
 * address that element holds at offset 24. The two unnamed loops differ only in which 8-byte table
 * entry they use (offsets 56/60 and 64/68), while TransitionIsFinished uses 72/76 and folds the
 * low bit of each call's V0 into one 1-or-0 result. Each routine saves the registers it uses and
 * RA in a 32-byte stack frame, keeps the object and counter in saved registers across every
 * Dispatcher.Call, and restores them before returning. Every public entry first checks its
 * numbered hook slot, and a filled slot replaces the routine entirely.
 */
#pragma warning disable
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// The number in HookSlot must match the index read from __HookSlots below, or a hook
        /// installed for this routine would never be reached.
        /// </summary>
        [HookSlot(133)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001B3B0(CpuContext c, IMemory m)
        {
            // A non-null delegate fully replaces the routine: it gets the same CpuContext and
            // memory, and the _Orig body is not run unless the hook calls it itself.
            var hook = __HookSlots[133];
            if (hook != null) { hook(c, m); return; }
            func_8001B3B0_Orig(c, m);
        }

        /// <summary>
        /// Takes the object address in A0 and calls the entry-56/60 target once for each non-zero
        /// element of its list; it returns nothing in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001B3B0_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the runtime always passes a PSMemory; any other IMemory would throw
            // InvalidCastException here.
            var p = (PSMemory)m;
            // Reserves a 32-byte frame, and the matching +32 at the end must stay in step. When
            // Pgxp CpuTracking is on, each operation is mirrored to the tracker with MIPS register
            // numbers (29 sp, 31 ra, 16 s0, 17 s1, 2 v0, 3 v1, 4 a0).
            int sp_7EB0 = (int)(c.SP - 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, (uint)sp_7EB0, (uint)(c.SP)); }
            c.SP = (uint)sp_7EB0;
            // S1, RA and S0 are stored at SP+20, +24 and +16 so they can be restored before
            // returning. S1 and S0 are then reused for the object and the counter, which must
            // survive the calls made in the loop.
            p.WriteU32((uint)(c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, (uint)(c.S1)); }
            p.WriteU32((uint)(c.SP + 24), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 24), (uint)(c.RA)); }
            p.WriteU32((uint)(c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            // Reads element 0; if it is zero the list is empty, the loop is skipped and no call is
            // made.
            c.V0 = p.ReadU32((uint)(c.S1 + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.S1 + 16), (uint)(c.V0)); }
            // S0 is the element counter and starts at 0.
            c.S0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, (uint)(c.S0)); }
            if (c.V0 != 0)
            {
                do
                {
                    // Runs once per element before its call, so a long list still gives the
                    // runtime a chance to service pending interrupts.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint t_7F28 = c.S0;
                    // Shifting left 16 then arithmetic right 14 turns the counter into a signed
                    // 16-bit index times 4. For S0 = 3: 0x30000 >> 14 = 12, so the element is read
                    // from object + 12 + 16. A count of 0x8000 would sign-extend to -131072
                    // instead.
                    c.V0 = c.S0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 16, (uint)(c.V0), (uint)(t_7F28)); }
                    uint t_7F30 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_7F30)); }
                    uint t_7F38 = c.S1;
                    uint t_7F40 = c.V0;
                    c.V0 = t_7F38 + t_7F40;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, (uint)(c.V0), (uint)(t_7F38), (uint)(t_7F40)); }
                    // V1 is the current element's address.
                    c.V1 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.V0 + 16), (uint)(c.V1)); }
                    // V0 is the table address held at element + 24. The halfword at +56 is
                    // sign-extended and added to the element to form A0, the argument for the
                    // call. Example: element 0x80100000 with halfword -8 gives A0 = 0x800FFFF8.
                    c.V0 = p.ReadU32((uint)(c.V1 + 24));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V1 + 24), (uint)(c.V0)); }
                    c.A0 = (uint)(short)p.ReadU16((uint)(c.V0 + 56));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, (uint)(c.V0 + 56), (uint)(c.A0)); }
                    // The word after the halfword is the address the call dispatches to.
                    c.V0 = p.ReadU32((uint)(c.V0 + 60));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 60), (uint)(c.V0)); }
                    uint t_7F48 = c.V1;
                    uint t_7F50 = c.A0;
                    c.A0 = t_7F48 + t_7F50;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 4, (uint)(c.A0), (uint)(t_7F48), (uint)(t_7F50)); }
                    // RA is set to the return address the called code expects. That is why RA was
                    // saved on entry and is reloaded from SP+24 before returning.
                    c.RA = 0x8001B404;
                    // The called code may change any caller-saved register, so only S0 and S1 are
                    // relied on after this.
                    Dispatcher.Call(c, m, c.V0);
                    uint t_7F58 = c.S0;
                    uint t_7F60 = 1;
                    // Next count is S0 + 1; it goes through the same shift pair as above, so the
                    // next element is at object + 16 + (S0 + 1) * 4.
                    c.V1 = t_7F58 + t_7F60;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, 1, (uint)(c.V1), (uint)(t_7F58)); }
                    uint t_7F68 = c.V1;
                    c.V0 = c.V1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, (uint)(c.V0), (uint)(t_7F68)); }
                    uint t_7F70 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_7F70)); }
                    uint t_7F78 = c.S1;
                    uint t_7F80 = c.V0;
                    c.V0 = t_7F78 + t_7F80;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, (uint)(c.V0), (uint)(t_7F78), (uint)(t_7F80)); }
                    // The loop ends at the first zero word, so elements after a zero are never
                    // visited.
                    c.V0 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 16), (uint)(c.V0)); }
                    // The counter only advances after the next element has been checked, so S0
                    // holds the index of the element about to be called.
                    c.S0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 3, (uint)(c.S0)); }
                } while (c.V0 != 0);
            }
            // Restores RA, S1 and S0 from the same slots they were saved to, then releases the
            // frame, leaving the caller's registers as they were.
            c.RA = p.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 24), (uint)(c.RA)); }
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            int sp_7F10 = (int)(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, (uint)sp_7F10, (uint)(c.SP)); }
            c.SP = (uint)sp_7F10;
        }

        /// <summary>
        /// Same hook dispatch as slot 133, for slot 134.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(134)]
        public static void func_8001B438(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[134];
            if (hook != null) { hook(c, m); return; }
            func_8001B438_Orig(c, m);
        }

        /// <summary>
        /// Same walk as func_8001B3B0_Orig, but each call uses the table entry at offsets 64
        /// (signed halfword added to the element) and 68 (call address).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001B438_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            int sp_7F98 = (int)(c.SP - 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, (uint)sp_7F98, (uint)(c.SP)); }
            c.SP = (uint)sp_7F98;
            p.WriteU32((uint)(c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, (uint)(c.S1)); }
            p.WriteU32((uint)(c.SP + 24), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 24), (uint)(c.RA)); }
            p.WriteU32((uint)(c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            // As before, a zero first element skips every call.
            c.V0 = p.ReadU32((uint)(c.S1 + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.S1 + 16), (uint)(c.V0)); }
            c.S0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, (uint)(c.S0)); }
            if (c.V0 != 0)
            {
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint t_80B8 = c.S0;
                    c.V0 = c.S0 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 16, (uint)(c.V0), (uint)(t_80B8)); }
                    uint t_80C0 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_80C0)); }
                    uint t_80C8 = c.S1;
                    uint t_80D0 = c.V0;
                    c.V0 = t_80C8 + t_80D0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, (uint)(c.V0), (uint)(t_80C8), (uint)(t_80D0)); }
                    c.V1 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.V0 + 16), (uint)(c.V1)); }
                    c.V0 = p.ReadU32((uint)(c.V1 + 24));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V1 + 24), (uint)(c.V0)); }
                    // Offset 64 here in place of 56: the next 8-byte table entry after the one the
                    // other loop uses.
                    c.A0 = (uint)(short)p.ReadU16((uint)(c.V0 + 64));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, (uint)(c.V0 + 64), (uint)(c.A0)); }
                    c.V0 = p.ReadU32((uint)(c.V0 + 68));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 68), (uint)(c.V0)); }
                    uint t_80D8 = c.V1;
                    uint t_80E0 = c.A0;
                    c.A0 = t_80D8 + t_80E0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 4, (uint)(c.A0), (uint)(t_80D8), (uint)(t_80E0)); }
                    // The return address differs from the other loop's, matching this routine's
                    // own call site.
                    c.RA = 0x8001B48C;
                    Dispatcher.Call(c, m, c.V0);
                    uint t_80E8 = c.S0;
                    uint t_80F0 = 1;
                    c.V1 = t_80E8 + t_80F0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, 1, (uint)(c.V1), (uint)(t_80E8)); }
                    uint t_80F8 = c.V1;
                    c.V0 = c.V1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, (uint)(c.V0), (uint)(t_80F8)); }
                    uint t_8100 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_8100)); }
                    uint t_8108 = c.S1;
                    uint t_8110 = c.V0;
                    c.V0 = t_8108 + t_8110;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 17, 2, (uint)(c.V0), (uint)(t_8108), (uint)(t_8110)); }
                    // Reads the next element with the counter + 1; zero stops the loop.
                    c.V0 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 16), (uint)(c.V0)); }
                    c.S0 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 3, (uint)(c.S0)); }
                } while (c.V0 != 0);
            }
            // Restores the saved registers and frame the same way the prologue stored them.
            c.RA = p.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 24), (uint)(c.RA)); }
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            int sp_80F8 = (int)(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, (uint)sp_80F8, (uint)(c.SP)); }
            c.SP = (uint)sp_80F8;
        }

        /// <summary>
        /// Same hook dispatch for slot 135; a hook here is also responsible for leaving the 1-or-0
        /// result in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(135)]
        public static void TransitionIsFinished__9tMenuNFS4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[135];
            if (hook != null) { hook(c, m); return; }
            TransitionIsFinished__9tMenuNFS4_Orig(c, m);
        }

        /// <summary>
        /// Calls the entry-72/76 target of every element and returns 1 in V0 only if each call
        /// returned V0 with bit 0 set. It also returns 1 when the list is empty, because the result
        /// starts at 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__9tMenuNFS4_Orig(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            int sp_8118 = (int)(c.SP - 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, (uint)sp_8118, (uint)(c.SP)); }
            c.SP = (uint)sp_8118;
            // This frame also saves S2 at SP+24, which moves RA to SP+28. Here S2 holds the
            // object, S1 the counter and S0 the running result.
            p.WriteU32((uint)(c.SP + 24), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (uint)(c.SP + 24), (uint)(c.S2)); }
            c.S2 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 4, (uint)(c.S2)); }
            p.WriteU32((uint)(c.SP + 16), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            // The running result starts at 1, so a list whose first word is zero yields 1 without
            // any call.
            c.S0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, (uint)(c.S0)); }
            p.WriteU32((uint)(c.SP + 28), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (uint)(c.SP + 28), (uint)(c.RA)); }
            p.WriteU32((uint)(c.SP + 20), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.V0 = p.ReadU32((uint)(c.S2 + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.S2 + 16), (uint)(c.V0)); }
            c.S1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, (uint)(c.S1)); }
            if (c.V0 != 0)
            {
                // All elements are called even after the result has dropped to 0, because there is
                // no early exit.
                do
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint t_81B0 = c.S1;
                    // Same signed 16-bit index times 4 as the other loops, here from S1.
                    c.V0 = c.S1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 17, 16, (uint)(c.V0), (uint)(t_81B0)); }
                    uint t_81B8 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_81B8)); }
                    uint t_81C0 = c.S2;
                    uint t_81C8 = c.V0;
                    c.V0 = t_81C0 + t_81C8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 2, (uint)(c.V0), (uint)(t_81C0), (uint)(t_81C8)); }
                    c.V1 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, (uint)(c.V0 + 16), (uint)(c.V1)); }
                    c.V0 = p.ReadU32((uint)(c.V1 + 24));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V1 + 24), (uint)(c.V0)); }
                    // Uses the table entry at 72/76, the one after the entries the two unnamed
                    // loops use.
                    c.A0 = (uint)(short)p.ReadU16((uint)(c.V0 + 72));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, (uint)(c.V0 + 72), (uint)(c.A0)); }
                    c.V0 = p.ReadU32((uint)(c.V0 + 76));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 76), (uint)(c.V0)); }
                    uint t_81D0 = c.V1;
                    uint t_81D8 = c.A0;
                    c.A0 = t_81D0 + t_81D8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 3, 4, (uint)(c.A0), (uint)(t_81D0), (uint)(t_81D8)); }
                    // Return address of this call site.
                    c.RA = 0x8001B51C;
                    Dispatcher.Call(c, m, c.V0);
                    uint t_81E8 = c.S0;
                    uint t_81F0 = c.V0;
                    // ANDing with S0, which is always 0 or 1, keeps only bit 0 of V0. A return of
                    // 2 therefore clears the result while 3 keeps it, and once the result is 0 it
                    // stays 0.
                    c.S0 = t_81E8 & t_81F0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(16, 16, 2, (uint)(c.S0), (uint)(t_81E8), (uint)(t_81F0)); }
                    uint t_81F4 = c.S0;
                    // Sets S0 to 1 if the AND is non-zero and to 0 otherwise, so S0 stays a clean
                    // 0 or 1 for the next AND.
                    c.S0 = ((uint)(0) < t_81F4 ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(16, 0, 16, (uint)(c.S0), 0, (uint)(t_81F4)); }
                    uint t_81F8 = c.S1;
                    uint t_8200 = 1;
                    c.V1 = t_81F8 + t_8200;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 17, 1, (uint)(c.V1), (uint)(t_81F8)); }
                    uint t_8208 = c.V1;
                    c.V0 = c.V1 << 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, (uint)(c.V0), (uint)(t_8208)); }
                    uint t_8210 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> (int)(14));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, (uint)(c.V0), (uint)(t_8210)); }
                    uint t_8218 = c.S2;
                    uint t_8220 = c.V0;
                    c.V0 = t_8218 + t_8220;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 2, (uint)(c.V0), (uint)(t_8218), (uint)(t_8220)); }
                    // Counter + 1 picks the next element; a zero word ends the loop.
                    c.V0 = p.ReadU32((uint)(c.V0 + 16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, (uint)(c.V0 + 16), (uint)(c.V0)); }
                    c.S1 = c.V1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 3, (uint)(c.S1)); }
                } while (c.V0 != 0);
            }
            // Moves the accumulated 0 or 1 into V0 before S0 is restored, since the restore
            // overwrites S0.
            c.V0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, (uint)(c.V0)); }
            // Restores RA, S2, S1 and S0 from the offsets used on entry and releases the 32-byte
            // frame.
            c.RA = p.ReadU32((uint)(c.SP + 28));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (uint)(c.SP + 28), (uint)(c.RA)); }
            c.S2 = p.ReadU32((uint)(c.SP + 24));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (uint)(c.SP + 24), (uint)(c.S2)); }
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (uint)(c.SP + 20), (uint)(c.S1)); }
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (uint)(c.SP + 16), (uint)(c.S0)); }
            int sp_8308 = (int)(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, (uint)sp_8308, (uint)(c.SP)); }
            c.SP = (uint)sp_8308;
        }

        /// <summary>
        /// Entry for slot 136: a filled slot runs instead of UpdateTransition__9tMenuNFS4_Orig,
        /// otherwise the _Orig body runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(136)]
        public static void UpdateTransition__9tMenuNFS4(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[136];
            if (hook != null) { hook(c, m); return; }
            UpdateTransition__9tMenuNFS4_Orig(c, m);
        }
    }
}
