/*
 * Reads and copies entries inside a serialized group in emulated memory. Every routine takes its
 * arguments from CpuContext registers and returns its result in V0, and each is reached through a
 * public dispatcher that runs a hook from __HookSlots if one is installed, or else the _Orig body.
 * The group has a 16-byte header with an entry count at offset 12, followed by entries that each
 * hold a type word at offset 0 and a byte size at offset 4. The size is used to step to the next
 * entry. The lookups walk those entries by type-and-occurrence or by position, and
 * LocateCreateGroupType chains a type lookup into CreateLiteGroup, which allocates a block through
 * SimpleMem and copies the found entry into it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A non-null delegate in slot 920 replaces the body entirely and receives the same context
        /// and memory, so no _Orig code runs after it. The other dispatchers below follow the same
        /// pattern with their own slot numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(920)]
        public static void func_8009CBE4(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[920];
            if (fn != null) { fn(c, m); return; }
            func_8009CBE4_Orig(c, m);
        }

        /// <summary>
        /// The body is empty, so without a hook a call leaves every register and all memory
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009CBE4_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(921)]
        public static void LocateNextGroupType__15SerializedGroupi(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[921];
            if (fn != null) { fn(c, m); return; }
            LocateNextGroupType__15SerializedGroupi_Orig(c, m);
        }

        /// <summary>
        /// A0 points at an entry, and A1 is a type word. The routine steps over the current entry
        /// by its size and tests only the next one, returning its address in V0 on a match or 0
        /// otherwise. It does not scan further.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocateNextGroupType__15SerializedGroupi_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory) m;
            // The size word at offset 4 counts the whole entry, so adding it to A0 lands on the
            // first byte of the following entry.
            c.V0 = mm.ReadU32((uint)(c.A0 + 4u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4u), c.V0);
            { uint _opA = c.A0;  uint _opB = c.V0;  c.A0 = unchecked(_opA + _opB);  if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _opA, _opB); }
            c.V1 = mm.ReadU32((uint)(c.A0 + 0u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A0 + 0u), c.V1);
            if (c.V1 != c.A1)
            {
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                // This overwrites the 0 set just above, so on a match V0 ends up holding the
                // matching entry's address.
                c.V0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(922)]
        public static void LocateGroupType__15SerializedGroupii(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[922];
            if (fn != null) { fn(c, m); return; }
            LocateGroupType__15SerializedGroupii_Orig(c, m);
        }

        /// <summary>
        /// A0 is the group, A1 a type word and A2 a zero-based occurrence index. The routine
        /// returns the address of the A2-th entry whose type equals A1, or 0 if there is none.
        /// While it walks, it rounds every visited size word up to a multiple of 4 in memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocateGroupType__15SerializedGroupii_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory) m;
            // T0 counts how many entries of the wanted type have been passed. The result is
            // returned when this count equals A2.
            c.T0 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
            c.A3 = mm.ReadU32((uint)(c.A0 + 12u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.A0 + 12u), c.A3);
            c.V0 = 0xFFFFFFFFu; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            { uint _t = c.A3;  c.A3 = unchecked(c.A3 - 1u);  if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t); }
            // Subtracting 1 from a count of 0 wraps to 0xFFFFFFFF, which matches V0. An empty
            // group therefore skips the walk and returns 0.
            if (c.A3 == c.V0)
            {
                { uint _t = c.A0; c.A0 = unchecked(c.A0 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, _t); }
            }
            else
            {
                { uint _t = c.A0; c.A0 = unchecked(c.A0 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, _t); }
                // T1 keeps the 0xFFFFFFFF sentinel so the loop can tell when A3 has counted down
                // past the last entry.
                c.T1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(9, 2, c.T1);
                while (true)
                {
                    // Interrupts are polled once per visited entry, so long walks still let
                    // pending interrupts run.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mm.ReadU32((uint)(c.A0 + 0u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0u), c.V0);
                    if (c.V0 == c.A1)
                    {
                        // Example: with A2 = 1, the first matching entry only raises T0 to 1, and
                        // the second matching entry is returned.
                        if (c.T0 == c.A2)
                        {
                            { uint _t = c.T0; c.T0 = unchecked(c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _t); }
                            c.V0 = c.A0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                            return;
                        }
                        { uint _t = c.T0; c.T0 = unchecked(c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _t); }
                    }
                    c.V0 = mm.ReadU32((uint)(c.A0 + 4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4u), c.V0);
                    c.V1 = unchecked((c.V0 & 0x3u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 0x3, c.V1, c.V0);
                    // A size already divisible by 4 is left as it is in memory. Otherwise size + 4
                    // − (size & 3) rounds it up and writes it back. For example, 13 gives 13 + 4 −
                    // 1 = 16, and 14 gives 14 + 4 − 2 = 16.
                    if (c.V1 == 0)
                    {
                        { uint _t = c.V0; c.V0 = unchecked(c.V0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4, c.V0, _t); }
                    }
                    else
                    {
                        { uint _t = c.V0; c.V0 = unchecked(c.V0 + 0x4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x4, c.V0, _t); }
                        { uint _opA = c.V0; uint _opB = c.V1; c.V0 = unchecked(_opA - _opB); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _opA, _opB); }
                        mm.WriteU32((uint)(c.A0 + 4u), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A0 + 4u), c.V0);
                    }
                    // The size is read back from memory, so the step below uses the rounded value
                    // whether or not it was rewritten.
                    c.V0 = mm.ReadU32((uint)(c.A0 + 4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4u), c.V0);
                    { uint _t = c.A3; c.A3 = unchecked(c.A3 - 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(-1)), c.A3, _t); }
                    // A3 started at count − 1 and drops once per entry, so the loop visits exactly
                    // count entries before reaching the sentinel.
                    if (c.A3 == c.T1)
                    {
                        break;
                    }
                    { uint _opA = c.A0; uint _opB = c.V0; c.A0 = unchecked(_opA + _opB); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _opA, _opB); }
                }
                { uint _opA = c.A0; uint _opB = c.V0; c.A0 = unchecked(_opA + _opB); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _opA, _opB); }
            }
            // This is reached only when no matching occurrence was found, including the
            // empty-group case.
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(923)]
        public static void LocateGroupNum__15SerializedGroupi(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[923];
            if (fn != null) { fn(c, m); return; }
            LocateGroupNum__15SerializedGroupi_Orig(c, m);
        }

        /// <summary>
        /// A0 is the group and A1 a zero-based position. The routine returns the address of that
        /// entry by adding up sizes from the first entry, or 0 when A1 is not below the count.
        /// Unlike the type lookup, it uses size words as stored and does not round them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocateGroupNum__15SerializedGroupi_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory) m;
            c.V0 = mm.ReadU32((uint)(c.A0 + 12u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 12u), c.V0);
            { uint _opA = c.A1;  uint _opB = c.V0;  c.V0 = (uint)((int)_opA < (int)_opB ? 1 : 0);  if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _opA, _opB); }
            if (c.V0 != 0)
            {
                { uint _t = c.A0; c.A0 = unchecked(c.A0 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, _t); }
            }
            else
            {
                { uint _t = c.A0; c.A0 = unchecked(c.A0 + 0x10u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x10, c.A0, _t); }
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                return;
            }
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // Positions 0 and below skip the walk, so V0 gets the first entry just past the
            // 16-byte header.
            if ((int)c.A1 > 0)
            {
                // Each pass adds one entry's size. For A1 = 2, the loop runs twice and stops on
                // the third entry.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mm.ReadU32((uint)(c.A0 + 4u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 4u), c.V0);
                    { uint _t = c.V1; c.V1 = unchecked(c.V1 + 0x1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x1, c.V1, _t); }
                    { uint _opA = c.A0; uint _opB = c.V0; c.A0 = unchecked(_opA + _opB); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _opA, _opB); }
                    { uint _opA = c.V1; uint _opB = c.A1; c.V0 = (uint)((int)_opA < (int)_opB ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, _opA, _opB); }
                } while (c.V0 != 0);
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(924)]
        public static void LocateCreateGroupType__15SerializedGroupiP9SimpleMemi(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[924];
            if (fn != null) { fn(c, m); return; }
            LocateCreateGroupType__15SerializedGroupiP9SimpleMemi_Orig(c, m);
        }

        /// <summary>
        /// A0 is the group, A1 a type word, A2 a SimpleMem pointer and A3 an occurrence index. If
        /// the A3-th entry of type A1 exists, the routine returns the block made from it by
        /// CreateLiteGroup; otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LocateCreateGroupType__15SerializedGroupiP9SimpleMemi_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory) m;
            // This 40-byte frame saves S0–S3 and RA. The four arguments move into S0 (group), S1
            // (type), S3 (allocator) and S2 (index) so they survive the calls below.
            c.SP = (uint)(c.SP - 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, (uint)(c.SP + 40u));
            mm.WriteU32((uint)(c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mm.WriteU32((uint)(c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            mm.WriteU32((uint)(c.SP + 28u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (uint)(c.SP + 28u), c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            mm.WriteU32((uint)(c.SP + 24u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24u), c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            mm.WriteU32((uint)(c.SP + 32u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 32u), c.RA);
            // A0 and A1 still hold the caller's group and type unchanged. Only the index has to
            // move into A2.
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            // Before each call, RA is loaded with a fixed return address, so a callee that saves
            // and restores RA in its own frame sees the value a real call would leave.
            c.RA = 0x8009CCF8u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The call goes through the public dispatcher, so a hook in slot 922 also serves this
            // lookup.
            LocateGroupType__15SerializedGroupii(c, m);
            if (c.V0 != 0) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                c.RA = 0x8009CD14u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The first call advanced A0 and clobbered the other argument registers, so they
                // are reloaded from S0–S2. The lookup is repeated, and this call's V0 becomes the
                // source entry for CreateLiteGroup.
                LocateGroupType__15SerializedGroupii(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);
                c.RA = 0x8009CD24u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(c, m);
            } else {
                // No matching entry was found, so no block is allocated and the routine returns 0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // The saved registers are restored from the same offsets they were stored at, and then
            // the frame is released.
            c.RA = mm.ReadU32((uint)(c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 32u), c.RA);
            c.S3 = mm.ReadU32((uint)(c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 28u), c.S3);
            c.S2 = mm.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24u), c.S2);
            c.S1 = mm.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
            c.S0 = mm.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
            c.SP = (uint)(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, (uint)(c.SP - 40u));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(925)]
        public static void CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem(CpuContext c, IMemory m)
        {
            var fn = __HookSlots[925];
            if (fn != null) { fn(c, m); return; }
            CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem_Orig(c, m);
        }

        /// <summary>
        /// A1 is a source entry and A2 a SimpleMem pointer. The routine allocates a block of the
        /// entry's size minus 12 and stores the entry's offset-12 word in the block's first word.
        /// It then calls blockmove with A0 = entry + 16, A1 = block + 4 and A2 = that same size
        /// minus 12. V0 returns the block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CreateLiteGroup__15SerializedGroupP15SerializedGroupP9SimpleMem_Orig(CpuContext c, IMemory m)
        {
            var mm = (PSMemory) m;
            c.SP = (uint)(c.SP - 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, (uint)(c.SP + 32u));
            mm.WriteU32((uint)(c.SP + 24u), c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (uint)(c.SP + 24u), c.S2);
            c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // The allocator pointer becomes the first argument to Alloc__9SimpleMemii, which
            // overwrites the incoming A0.
            c.A0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
            mm.WriteU32((uint)(c.SP + 28u), c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 28u), c.RA);
            mm.WriteU32((uint)(c.SP + 20u), c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 20u), c.S1);
            mm.WriteU32((uint)(c.SP + 16u), c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 16u), c.S0);
            // Example: an entry size word of 64 gives a request of 52 bytes, with 0 as the second
            // integer argument.
            c.S1 = mm.ReadU32((uint)(c.S2 + 4u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.S2 + 4u), c.S1);
            c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            { uint _t = c.S1; c.S1 = unchecked(c.S1 - 12u); if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)(-12)), c.S1, _t); }
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 0x8009CD70u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Alloc__9SimpleMemii(c, m);
            c.A0 = unchecked(c.S2 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, 16, c.A0, c.S2);
            // The block address is kept in S0 because V0 is reused for the header word and the
            // blockmove call follows.
            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.A1 = unchecked(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 4, c.A1, c.S0);
            c.V0 = mm.ReadU32((uint)(c.S2 + 12u)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S2 + 12u), c.V0);
            c.A2 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            // The source's offset-12 word is written before the copy, so the block starts with it
            // and the copied bytes follow from offset 4.
            mm.WriteU32((uint)(c.S0 + 0u), c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 0u), c.V0);
            c.RA = 0x8009CD8Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            blockmove(c, m);
            // The return value is the allocated block, not anything blockmove leaves in V0.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            c.RA = mm.ReadU32((uint)(c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 28u), c.RA);
            c.S2 = mm.ReadU32((uint)(c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 24u), c.S2);
            c.S1 = mm.ReadU32((uint)(c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 20u), c.S1);
            c.S0 = mm.ReadU32((uint)(c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 16u), c.S0);
            c.SP = (uint)(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, (uint)(c.SP - 32u));
        }

    }
}
