/*
 * Looks up one entry in a big-file archive image that sits in emulated PlayStation memory, by
 * case-insensitive name or by position. It returns the entry's offset and size through optional
 * output pointers. locatebigentryz_Orig does the scan for two header layouts. locatebigentry
 * passes its four register arguments and its stack argument straight to it. locatebigoffset is a
 * name-only wrapper that returns just the offset. Each public entry point first checks a hook
 * slot, and every register or memory operation can also be mirrored into the PGXP tracker, which
 * uses MIPS register numbers (29 is SP, 31 is RA).
 */
#pragma warning disable CS0219, CS0162, CS1720, CS8981
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Scans the archive whose base is A0 and matches either the name string in A1 or, when A1
        /// is zero, the zero-based entry index in A2. A3 and the fifth stack argument are optional
        /// word pointers that receive the entry's offset and size. It returns in V0 the address of
        /// the matched entry's name, or zero with both outputs cleared when nothing matches or the
        /// archive type is unknown. All seven saved registers and RA are restored from the 48-byte
        /// frame before it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void locatebigentryz_Orig(CpuContext c, IMemory m)
        {
            PSMemory dram = (PSMemory)m;
            // The fifth argument sits 16 bytes above the caller's SP, which is SP+64 once this
            // 48-byte frame has been taken.
            uint _sp_entry = c.SP; c.SP = c.SP.Sub32(48u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-(48))), c.SP, _sp_entry);
            dram.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 is the cursor for walking entries, S3 the name, S6 the wanted index, S4 the
            // offset output and S5 the size output. S1 counts the entries that have been passed
            // over.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            dram.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            dram.WriteU32(c.SP + 40u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 40u, c.S6);
            c.S6 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 6, c.S6);
            dram.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            dram.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            dram.WriteU32(c.SP + 36u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 36u, c.S5);
            c.S5 = dram.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 64u, c.S5);
            dram.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            dram.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // RA is loaded with the guest return address before each call, so the callee's own
            // frame save and restore matches the guest program.
            c.RA = 2148428840u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // sizeofbigfileheader is given the archive base that is still in A0. Its result, added
            // to the base, becomes S2, an exclusive end bound for the entry cursor.
            sizeofbigfileheader(c, dram);
            // A0 is reloaded from S0 because the previous call may have overwritten it.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint _rt173 = c.S0;
                uint _rt174 = c.V0;
                c.S2 = _rt173.Add32(_rt174);
                if (Pgxp.CpuTracking) PgxpCpu.Add(18, 16, 2, c.S2, _rt173, _rt174);
            c.RA = 2148428852u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            typeofbigfile(c, dram);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Type 1 takes the 3-byte-field layout below. Type 2 jumps to L2 for the 4-byte-field
            // layout. Any other type goes to L5 and reports not found.
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) goto L5;
                goto L2;
            }
            // Type 1 entries start 6 bytes into the archive. The first entry must start before the
            // end bound, or the lookup fails straight away.
            uint _old175 = c.S0;
            c.S0 = c.S0.Add32(6u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)6), c.S0, _old175);
            uint _lhs178 = c.S0;
                uint _rhs179 = c.S2;
                c.V0 = (_lhs178 < _rhs179) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 18, c.V0, _lhs178, _rhs179);
            if (c.V0 == 0u) goto L5;
            // Each pass looks at one type 1 entry: a 3-byte offset at +0, a 3-byte size at +3 and
            // a NUL-terminated name at +6.
            while (true)
            {
                // Polls pending interrupts once per entry so that a long scan still lets emulated
                // interrupts run.
                Interrupts.Poll(c, m);
                // With a name, matching uses stricmp on the entry name. Without one, the entry
                // matches only when the counter S1 equals the requested index S6.
                if (c.S3 != 0u)
                {
                    uint _rt182 = c.S0; c.A0 = c.S0.Add32(6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)6), c.A0, _rt182);
                }
                else
                {
                    uint _rt183 = c.S0; c.A0 = c.S0.Add32(6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)6), c.A0, _rt183);
                    if (c.S1 != c.S6) goto L1;
                    goto L0;
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.RA = 2148428932u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                stricmp(c, dram);
                // stricmp returns zero for equal strings, so any nonzero result moves on to the
                // next entry.
                if (c.V0 != 0u) goto L1;
                L0:
                if (c.S4 == 0u)
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                }
                else
                {
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148428956u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // getm is given the field address and a width of 3. The value it returns is
                    // stored as the entry offset, but only if the caller passed an offset pointer.
                    getm(c, dram);
                    dram.WriteU32(Pgxp.CpuTracking ? c.S4 : unchecked(c.S4 + 0u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
                }
                if (c.S5 == 0u)
                {
                    // The size field follows the 3-byte offset field, so it starts 3 bytes after
                    // the entry start.
                    uint _rt188 = c.S0; c.A0 = c.S0.Add32(3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)3), c.A0, _rt188);
                }
                else
                {
                    uint _rt189 = c.S0; c.A0 = c.S0.Add32(3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)3), c.A0, _rt189);
                    c.A1 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148428976u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    getm(c, dram);
                    dram.WriteU32(Pgxp.CpuTracking ? c.S5 : unchecked(c.S5 + 0u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);
                }
                // A match returns the address of the entry's name and leaves through the shared
                // epilogue.
                uint _rt192 = c.S0; c.V0 = c.S0.Add32(6u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)6), c.V0, _rt192);
                goto L6;
                // Moves past a non-matching entry: the 6 header bytes, the name and its
                // terminator. For example, a name "AB" at S0+6 gives a next entry at S0+2+7 =
                // S0+9.
                L1:
                uint _rt195 = c.S0; c.A0 = c.S0.Add32(6u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)6), c.A0, _rt195);
                c.RA = 2148428996u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                strlen(c, dram);
                uint _rt196 = c.S0;
                    uint _rt197 = c.V0;
                    c.V0 = _rt196.Add32(_rt197);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _rt196, _rt197);
                uint _rt198 = c.V0; c.S0 = c.V0.Add32(7u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)7), c.S0, _rt198);
                uint _lhs199 = c.S0;
                    uint _rhs200 = c.S2;
                    c.V0 = (_lhs199 < _rhs200) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 18, c.V0, _lhs199, _rhs200);
                // The scan stops once the next entry would start at or beyond the end bound, and
                // the lookup then reports not found.
                if (c.V0 == 0u) break;
                uint _old201 = c.S1;
                c.S1 = c.S1.Add32(1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _old201);
            }
            // The counter increment here has no effect on the result, because S1 is restored from
            // the frame in the epilogue.
            uint _old202 = c.S1;
            c.S1 = c.S1.Add32(1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _old202);
            goto L5;
            // Type 2 has a 16-byte archive header. The first entry must start before the end
            // bound, or the lookup fails.
            L2:
            uint _old212 = c.S0;
            c.S0 = c.S0.Add32(16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, _old212);
            uint _lhs213 = c.S0;
                uint _rhs214 = c.S2;
                c.V0 = (_lhs213 < _rhs214) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 18, c.V0, _lhs213, _rhs214);
            if (c.V0 != 0u)
            {
                // Type 2 entries hold a 4-byte offset at +0, a 4-byte size at +4 and the name at
                // +8. Matching works the same way as for type 1.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.S3 != 0u)
                    {
                        uint _rt215 = c.S0; c.A0 = c.S0.Add32(8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)8), c.A0, _rt215);
                    }
                    else
                    {
                        uint _rt216 = c.S0; c.A0 = c.S0.Add32(8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)8), c.A0, _rt216);
                        if (c.S1 != c.S6) goto L4;
                        goto L3;
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    c.RA = 2148429072u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    stricmp(c, dram);
                    if (c.V0 != 0u) goto L4;
                    L3:
                    if (c.S4 == 0u)
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A1 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 2148429096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The same field reader is used here with a width of 4 for the type 2
                        // layout.
                        getm(c, dram);
                        dram.WriteU32(Pgxp.CpuTracking ? c.S4 : unchecked(c.S4 + 0u), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4, c.V0);
                    }
                    if (c.S5 == 0u)
                    {
                        uint _rt217 = c.S0; c.A0 = c.S0.Add32(4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)4), c.A0, _rt217);
                    }
                    else
                    {
                        uint _rt218 = c.S0; c.A0 = c.S0.Add32(4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)4), c.A0, _rt218);
                        c.A1 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 2148429116u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        getm(c, dram);
                        dram.WriteU32(Pgxp.CpuTracking ? c.S5 : unchecked(c.S5 + 0u), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S5, c.V0);
                    }
                    // A type 2 match returns the address of the name, which sits 8 bytes into the
                    // entry.
                    uint _rt219 = c.S0; c.V0 = c.S0.Add32(8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)8), c.V0, _rt219);
                    goto L6;
                    L4:
                    uint _rt220 = c.S0; c.A0 = c.S0.Add32(8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)8), c.A0, _rt220);
                    c.RA = 2148429136u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    strlen(c, dram);
                    uint _rt221 = c.S0;
                        uint _rt222 = c.V0;
                        c.V0 = _rt221.Add32(_rt222);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, _rt221, _rt222);
                    // The step is the name length plus 9: 8 header bytes and the terminator. A
                    // 5-character name moves the cursor 14 bytes on.
                    uint _rt223 = c.V0; c.S0 = c.V0.Add32(9u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)9), c.S0, _rt223);
                    uint _lhs224 = c.S0;
                        uint _rhs225 = c.S2;
                        c.V0 = (_lhs224 < _rhs225) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 16, 18, c.V0, _lhs224, _rhs225);
                    if (c.V0 == 0u) break;
                    uint _old226 = c.S1;
                    c.S1 = c.S1.Add32(1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _old226);
                }
                uint _old227 = c.S1;
                c.S1 = c.S1.Add32(1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, _old227);
            }
            // The not-found path writes zero through each output pointer that is present and
            // returns zero in V0.
            L5:
            if (c.S4 == 0u) goto L9;
            dram.WriteU32(Pgxp.CpuTracking ? c.S4 : unchecked(c.S4 + 0u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S4, 0u);
            L9:
            if (c.S5 != 0u) goto L10;
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                goto L6;
            L10:
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            dram.WriteU32(Pgxp.CpuTracking ? c.S5 : unchecked(c.S5 + 0u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S5, 0u);
            // The shared epilogue restores RA and S6 through S0 from the slots saved on entry and
            // releases the 48-byte frame.
            L6:
            c.RA = dram.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S6 = dram.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            c.S5 = dram.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            c.S4 = dram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = dram.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = dram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = dram.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = dram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint _old203 = c.SP;
            c.SP = c.SP.Add32(48u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, _old203);
        }
        /// <summary>
        /// Runs the delegate installed in hook slot 1748 in place of the built-in lookup. If the
        /// slot is empty, it falls back to locatebigentry_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1748)]
        public static void locatebigentry(CpuContext c, IMemory m) { var __hs = __HookSlots[1748]; if (__hs != null) { __hs(c, m); return; } locatebigentry_Orig(c, m); }
        /// <summary>
        /// Passes A0 to A3 unchanged to locatebigentryz and copies the caller's fifth stack
        /// argument into its own outgoing argument slot. V0 from the scan is left as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void locatebigentry_Orig(CpuContext c, IMemory m)
        {
            PSMemory dram = (PSMemory)m;
            uint _sp_entry = c.SP; c.SP = c.SP.Sub32(32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-(32))), c.SP, _sp_entry);
            // The caller's fifth argument is at SP+48 here because this frame is 32 bytes: 32 plus
            // the standard 16-byte offset.
            c.V0 = dram.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 48u, c.V0);
            dram.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            // Stored at SP+16 so that locatebigentryz finds it at its own SP+64 after it takes its
            // 48-byte frame.
            dram.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.RA = 2148429240u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            locatebigentryz(c, dram);
            c.RA = dram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            uint _old204 = c.SP;
            c.SP = c.SP.Add32(32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, _old204);
        }
        /// <summary>
        /// Runs the delegate in hook slot 1749 in place of the built-in logic, otherwise
        /// locatebigoffset_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1749)]
        public static void locatebigoffset(CpuContext c, IMemory m) { var __hs = __HookSlots[1749]; if (__hs != null) { __hs(c, m); return; } locatebigoffset_Orig(c, m); }
        /// <summary>
        /// Looks up the entry named by A1 in the archive at A0 and returns its offset in V0. The
        /// result is zero when A1 is zero or no entry matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void locatebigoffset_Orig(CpuContext c, IMemory m)
        {
            PSMemory dram = (PSMemory)m;
            uint _sp_entry = c.SP; c.SP = c.SP.Sub32(40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-(40))), c.SP, _sp_entry);
            dram.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            // The local result at SP+24 is cleared on both paths. A null name therefore returns
            // zero without searching, and a failed search also leaves zero.
            if (c.A1 != 0u) goto L0;
            dram.WriteU32(Pgxp.CpuTracking ? (c.SP + 24u) : unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
                goto L1;
            L0:
            dram.WriteU32(Pgxp.CpuTracking ? (c.SP + 24u) : unchecked(c.SP + 24u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 24u, 0u);
            // 0x80140000 plus the sign-extended -3732 gives the fixed guest address 0x8013F16C. It
            // is passed as the size output pointer, so each successful lookup writes the entry
            // size there.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _rt207 = c.V0; c.V0 = c.V0.Add32(0xFFFFF16Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-3732), c.V0, _rt207);
            dram.WriteU32(Pgxp.CpuTracking ? (c.SP + 16u) : unchecked(c.SP + 16u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // The index is zero, but it is ignored because a non-null name selects matching by
            // name.
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            // The offset output points at the local slot, which is read back below as the return
            // value.
            uint _rt209 = c.SP; c.A3 = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)24), c.A3, _rt209);
            c.RA = 2148429296u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            locatebigentry(c, dram);
            L1:
            c.V0 = dram.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 24u, c.V0);
            c.RA = dram.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            uint _old211 = c.SP;
            c.SP = c.SP.Add32(40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, _old211);
        }
        /// <summary>
        /// Runs the delegate in hook slot 1750 in place of the built-in logic, otherwise
        /// locatebig_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1750)]
        public static void locatebig(CpuContext c, IMemory m) { var __hs = __HookSlots[1750]; if (__hs != null) { __hs(c, m); return; } locatebig_Orig(c, m); }
    }
}
#pragma warning restore

// Wrap-around 32-bit add and subtract used by this file.
file static class Wrap32 { public static uint Add32(this uint a, uint b) => unchecked(a + b); public static uint Sub32(this uint a, uint b) => unchecked(a - b); }
