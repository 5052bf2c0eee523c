/*
 * Works out a 0/1 answer for the object whose address arrives in A0, keeps a matching 0/1 flag in
 * that object's word at +108, and returns the flag XOR 1 in V0. The flag is first set from the
 * word at +116 and the signed byte at +112. If that leaves it at 0, a guest method is called for
 * each entry of the zero-terminated pointer list starting at +16. A further guest method, reached
 * from the global pointer at 0x800C0000+6568, is always called. Any of these calls returning
 * something other than 1 sets the flag to 1. UpdateTransition__12tOptionsMenu runs the callback in
 * hook slot 184 if one is set, and otherwise runs the _Orig routine.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__12tOptionsMenu_Orig(CpuContext c, IMemory m)
        {
            // Every guest load and store below goes through PSMemory. Each Pgxp.CpuTracking line
            // mirrors the preceding register or memory step into PGXP's shadow state and leaves
            // the guest result unchanged.
            PSMemory mem = (PSMemory)m;

            uint vvk1 = c.SP;
            // The prologue reserves 32 bytes and saves S0, S1, S2 and RA at SP+16..SP+28. The
            // epilogue must read them back from the same slots before SP is raised by 32.
            uint vvk0 = (uint)(c.SP - 32u);
            c.SP = vvk0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, vvk1);
            mem.WriteU32((uint)((int)(c.SP + 20u)), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)((int)(c.SP + 20u)), c.S1);
            // S1 holds the object pointer for the whole routine, because A0 is reused for call
            // arguments.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32((uint)((int)(c.SP + 28u)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)((int)(c.SP + 28u)), c.RA);
            mem.WriteU32((uint)((int)(c.SP + 24u)), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)((int)(c.SP + 24u)), c.S2);
            mem.WriteU32((uint)((int)(c.SP + 16u)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)((int)(c.SP + 16u)), c.S0);

            c.V0 = mem.ReadU32((uint)((int)(c.S1 + 116u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1 + 116u)), c.V0);

            uint vs = c.V0;
            // Signed compare. If the word at +116 is below 552, the byte test at +112 is skipped
            // here.
            c.V0 = (uint)(((int)c.V0) < 552 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)552), c.V0, vs);
            bool clearFlag = false;
            if (c.V0 == 0)
            {
                // The byte at +112 is sign-extended, so values 0x80..0xFF count as negative.
                c.V0 = (uint)(sbyte)(mem.ReadU8((uint)((int)(c.S1 + 112u))));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (((int)c.V0) > 0)
                {
                    clearFlag = true;
                }

            }

            // The flag is cleared in two cases: the word at +116 is at least 552 and the byte at
            // +112 is positive, or the word is at most 0 and the byte is negative. Examples: 600
            // with 3 clears it; 600 with 0 gives 1; 0 with -1 clears it; 100 with -1 gives 1.
            if (!clearFlag)
            {
                c.V0 = mem.ReadU32((uint)((int)(c.S1 + 116u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1 + 116u)), c.V0);
                if (((int)c.V0) > 0)
                {
                    c.V0 = ((((0/*0x00000000*/) + ((uint)(int)((sbyte)1/*0x00000001*/))) & 0xFFFFFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = ((((0/*0x00000000*/) + ((uint)(int)((sbyte)1/*0x00000001*/))) & 0xFFFFFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = (uint)(sbyte)(mem.ReadU8((uint)((int)(c.S1 + 112u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    clearFlag = ((int)c.V0) < 0;
                    c.V0 = ((((0/*0x00000000*/) + ((uint)(int)((sbyte)1/*0x00000001*/))) & 0xFFFFFFFFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }

            // After this store the word at +108 is exactly 0 or 1.
            if (clearFlag)
            {
                mem.WriteU32((uint)((int)(c.S1 + 108u)), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)(c.S1 + 108u)), 0);
            }
            else
            {
                mem.WriteU32((uint)((int)(c.S1 + 108u)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.S1 + 108u)), c.V0);
            }

            // The per-entry calls run only when the flag is still 0. A flag of 1 skips straight to
            // the global call.
            c.V0 = mem.ReadU32((uint)((int)(c.S1 + 108u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1 + 108u)), c.V0);
            if (c.V0 != 0)
            {

                c.V0 = 2147811328/*0x800C0000*/;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147811328u);

            }
            else
            {
                c.V0 = 2147811328/*0x800C0000*/;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147811328u);
                // The list starts at the object's own +16 word. A zero there means the list is
                // empty, so no per-entry call is made.
                c.V0 = mem.ReadU32((uint)((int)(c.S1 + 16u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1 + 16u)), c.V0);
                if (c.V0 == 0)
                {

                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

                }
                else
                {

                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    // S2 keeps the constant 1 that any entry call not returning 1 stores into the
                    // flag.
                    c.S2 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    while (true)
                    {

                        // Interrupts are polled once per list entry, so pending interrupts can run
                        // during a long list.
                        Interrupts.Poll(c, m);
                        uint va = c.S0;
                        // Shifting left 16 and then arithmetically right 14 sign-extends the low
                        // 16 bits of the index and multiplies by 4. For example, index 2 becomes
                        // 8, so the entry is read from the object at +24. Indexes wrap as signed
                        // 16-bit values.
                        c.V0 = (uint)(c.S0 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, va);
                        uint vb = c.V0;
                        c.V0 = (uint)(((int)c.V0) >> 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 14, c.V0, vb);
                        uint vc = c.S1;
                        uint vd = c.V0;
                        c.V0 = (uint)((int)(vc + vd));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, vc, vd);
                        c.V1 = mem.ReadU32((uint)((int)(c.V0 + 16u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.V0 + 16u)), c.V1);
                        // From the entry pointer, the word at +24 leads to a record holding a
                        // signed halfword offset at +72 and a guest function address at +76.
                        c.V0 = mem.ReadU32((uint)((int)(c.V1 + 24u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.V1 + 24u)), c.V0);
                        c.A0 = (uint)(short)(mem.ReadU16((uint)((int)(c.V0 + 72u))));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)(c.V0 + 72u)), c.A0);

                        c.V0 = mem.ReadU32((uint)((int)(c.V0 + 76u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.V0 + 76u)), c.V0);
                        uint ve = c.V1;
                        uint vf = c.A0;
                        // The callee receives the entry pointer plus that signed offset as its A0
                        // argument.
                        c.A0 = (uint)((int)(ve + vf));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, ve, vf);
                        // RA is loaded with the guest return address before the guest function at
                        // V0 is dispatched.
                        c.RA = 2147600680;
                        Dispatcher.Call(c, m, c.V0);
                        uint vg = c.V0;
                        // XOR with 1 gives 0 only when the call returned exactly 1. Any other
                        // return value takes the branch that stores 1 into +108.
                        c.V0 = (uint)(c.V0 ^ 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, vg);
                        if (c.V0 == 0)
                        {

                            uint vh = c.S0;
                            c.V0 = (uint)(c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)1), c.V0, vh);

                        }
                        else
                        {

                            uint vi = c.S0;
                            c.V0 = (uint)(c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)1), c.V0, vi);
                            // Once the flag is set it is never cleared again in this routine, so
                            // one entry returning a value other than 1 is enough.
                            mem.WriteU32((uint)((int)(c.S1 + 108u)), c.S2);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)((int)(c.S1 + 108u)), c.S2);

                        }

                        uint vj = c.V0;
                        // The incremented index goes through the same sign-extend and ×4 step to
                        // test whether the next list slot is zero before the next call.
                        c.V1 = (uint)(((int)c.V0) << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 16, c.V1, vj);
                        uint vk = c.V1;
                        c.V1 = (uint)(((int)c.V1) >> 14);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 14, c.V1, vk);
                        uint vl = c.S1;
                        uint vm = c.V1;
                        c.V1 = (uint)((int)(vl + vm));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 3, c.V1, vl, vm);
                        c.V1 = mem.ReadU32((uint)((int)(c.V1 + 16u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.V1 + 16u)), c.V1);
                        if (c.V1 == 0)
                        {

                            break;

                        }

                        // S0 advances to the next index only when another entry exists. A zero
                        // slot ends the loop with the index still in V0.
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

                    }

                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);

                }

                // Both paths reload V0 with the 0x800C0000 base because the following load adds
                // 6568 to it.
                c.V0 = 2147811328/*0x800C0000*/;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147811328u);
            }

            // A chain of pointers leads from the global word at 0x800C0000+6568 to an object at
            // its +12. The word at +96 of that object points to a record holding a signed offset
            // at +64 and a function address at +68.
            c.V0 = mem.ReadU32((uint)((int)(c.V0 + 6568u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.V0 + 6568u)), c.V0);
            c.V1 = mem.ReadU32((uint)((int)(c.V0 + 12u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.V0 + 12u)), c.V1);
            c.V0 = mem.ReadU32((uint)((int)(c.V1 + 96u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.V1 + 96u)), c.V0);
            c.A0 = (uint)(short)(mem.ReadU16((uint)((int)(c.V0 + 64u))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)((int)(c.V0 + 64u)), c.A0);
            c.V0 = mem.ReadU32((uint)((int)(c.V0 + 68u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.V0 + 68u)), c.V0);

            uint vn = c.V1;
            uint vo = c.A0;
            c.A0 = (uint)((int)(vn + vo));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, vn, vo);
            // This call happens whatever the flag value is, so its side effects run every time.
            c.RA = 2147600772;
            Dispatcher.Call(c, m, c.V0);
            uint vp = c.V0;
            c.V0 = (uint)(c.V0 ^ 1);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, vp);
            // A return value other than 1 sets the flag to 1, in the same way as the per-entry
            // calls.
            if (c.V0 == 0)
            {

                c.V0 = ((((0/*0x00000000*/) + ((uint)(int)((sbyte)1/*0x00000001*/))) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            }
            else
            {

                c.V0 = ((((0/*0x00000000*/) + ((uint)(int)((sbyte)1/*0x00000001*/))) & 0xFFFFFFFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)((int)(c.S1 + 108u)), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)(c.S1 + 108u)), c.V0);

            }

            // The flag is reloaded from memory because the dispatched calls may also have changed
            // the word at +108.
            c.V0 = mem.ReadU32((uint)((int)(c.S1 + 108u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1 + 108u)), c.V0);
            c.RA = mem.ReadU32((uint)((int)(c.SP + 28u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP + 28u)), c.RA);
            c.S2 = mem.ReadU32((uint)((int)(c.SP + 24u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)((int)(c.SP + 24u)), c.S2);
            c.S1 = mem.ReadU32((uint)((int)(c.SP + 20u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)(c.SP + 20u)), c.S1);
            c.S0 = mem.ReadU32((uint)((int)(c.SP + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)(c.SP + 16u)), c.S0);
            uint vq = c.V0;
            // The flag is inverted as the routine's result: flag 0 returns 1, and flag 1 returns
            // 0.
            c.V0 = (uint)(c.V0 ^ 1);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, vq);
            uint vr = c.SP;
            c.SP = (uint)(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, vr);
        }

        /// <summary>
        /// Entry point for UpdateTransition__12tOptionsMenu. A registered callback in hook slot 184
        /// runs instead of the _Orig routine, and the original body is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(184)]
        public static void UpdateTransition__12tOptionsMenu(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[184];
            if (__hook != null)
            {
                __hook(c, m);
                return;
            }
            // With no hook registered, the _Orig routine runs with the same context and memory.
            UpdateTransition__12tOptionsMenu_Orig(c, m);
        }
    } // class nfs4_front
} // namespace Recompiled
