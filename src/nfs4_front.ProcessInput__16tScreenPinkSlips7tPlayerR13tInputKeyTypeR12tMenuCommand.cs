/*
 * Three hookable routines that work on a shared CpuContext register set and PSMemory. Each public
 * entry point checks its slot in __HookSlots and runs the installed delegate if there is one,
 * otherwise the _Orig body. The ProcessInput _Orig body acts only when the word at the address in
 * A2 equals 8. It then calls GetTrack__13tTrackManagersR17tTrackInformation with a stack buffer,
 * clears bit 0 of the word at offset 3916 of a structure reached through a pointer at a fixed
 * address, sets that bit again if any of several byte tests pass, and always sets bit 0 of the
 * word at offset 3952. func_80039A60 forwards its argument registers to ___7tScreen inside its own
 * stack frame, and whenever Pgxp.CpuTracking is on, every register or memory step is also reported
 * to PgxpCpu by numeric register index.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class nfs4_front
    {
        /// <summary>
        /// Slot 620 in __HookSlots chooses between an installed delegate and the _Orig body. A
        /// delegate runs instead of _Orig, not around it, so it carries the whole effect on c and
        /// m.
        /// </summary>
        [HookSlot(620)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ProcessInput__16tScreenPinkSlips7tPlayerR13tInputKeyTypeR12tMenuCommand(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[(int)620];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                ProcessInput__16tScreenPinkSlips7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(c, m);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ProcessInput__16tScreenPinkSlips7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any IMemory that is not a PSMemory.
            PSMemory ps = (PSMemory)m;
            uint _ENTRY_SP = c.SP;
            // Reserves a 72-byte frame: RA is kept at SP+68, S0 at SP+64, and the area from SP+16
            // is the buffer passed to GetTrack. The epilogue must add back exactly 72, or the
            // caller's stack addressing is off.
            c.SP = c.SP - 72;
                {
                    // Register indices follow MIPS numbering: 29 is SP, 31 RA, 16 S0, 2 V0, 3 V1,
                    // 4 A0, 5 A1, 6 A2. The immediate is passed again as a signed 16-bit value.
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-72), c.SP, _ENTRY_SP); }
                }
            ps.WriteU32( c.SP+68,  c.RA);
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 68, c.RA); }
                }
            ps.WriteU32( c.SP+64,  c.S0);
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64, c.S0); }
                }
            // This is the only gate. Everything below runs only when the word at the address in A2
            // is 8; any other value goes straight to the epilogue, and nothing is written beyond
            // the saved registers.
            c.V1 = (uint)ps.ReadU32(  c.A2);
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A2, c.V1); }
                }
            c.V0 = 8;
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
            if (c.V1 != c.V0)
            {
                // Both branches load the same constant into V0, so its value after the test does
                // not depend on the branch taken.
                c.V0 = 2148597760;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
            }
            else
            {
                c.V0 = 2148597760;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                uint _bs3_as = c.V0;
                // S0 holds base+22712 for the rest of the body and is read again after the call,
                // which is why the caller's S0 is saved at SP+64.
                c.S0 = c.V0 + 22712;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)22712), c.S0, _bs3_as); }
                    }
                c.A0 = 2148597760;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                    }
                c.V0 = (uint)ps.ReadU8(  c.S0 + 70 );
                    {
                        // A byte load leaves the register's tracked value unknown, so PgxpCpu is
                        // told to invalidate register 2 instead of recording a value; every ReadU8
                        // below follows the same pattern.
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    }
                uint _bs4_as = c.A0;
                c.A0 = c.A0 + 23816;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)23816), c.A0, _bs4_as); }
                    }
                // Indexed lookup: the byte at S0+70 serves as an offset, so A1 becomes the byte at
                // S0+35+index. For example, an index of 2 reads S0+37.
                uint _add5_rs = c.V0;
                uint _add5_rt = c.S0;
                c.V0 = unchecked(_add5_rs + _add5_rt);
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, _add5_rs, _add5_rt); }
                    }
                c.A1 = (uint)ps.ReadU8(  c.V0 + 35 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
                    }
                uint _addiu6_rs = c.SP;
                // A2 points at the local buffer at SP+16. The bytes read later at SP+18 and SP+20
                // lie inside it, so they are read only after GetTrack returns.
                c.A2 = c.SP + 16;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)16), c.A2, _addiu6_rs); }
                    }
                // RA is given a fixed return value before the call, as a jump-and-link would set
                // it. The caller's RA is recovered from SP+68 in the epilogue.
                c.RA = 2147719520;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    }
                GetTrack__13tTrackManagersR17tTrackInformation(c, m);
                c.V0 = 2147811328;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                // A0 becomes the pointer stored at 2147811328+7904. The words at offsets 3916 and
                // 3952 of the structure it points to are what this routine changes. Later branches
                // reload the pointer instead of relying on A0.
                c.A0 = (uint)ps.ReadU32(  c.V0 + 7904 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0 + 7904, c.A0); }
                    }
                c.V1 = (uint)ps.ReadU32(  c.A0 + 3916 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 3916, c.V1); }
                    }
                c.V0 = 4294967294;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                // ANDing with 4294967294 clears only bit 0; for example, a stored 7 becomes 6. The
                // tests that follow may set the bit again, so its final value is the OR of all
                // those tests, and the other bits are unchanged.
                uint _and7_rs = c.V1;
                uint _and7_rt = c.V0;
                c.A1 = _and7_rs & _and7_rt;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(5, 3, 2, c.A1, _and7_rs, _and7_rt); }
                    }
                ps.WriteU32( c.A0+3916,  c.A1);
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 3916, c.A1); }
                    }
                c.V1 = (uint)ps.ReadU8(  c.S0 + 3 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    }
                c.V0 = 1;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                // When the byte at S0+3 is 1, the S0+798 test is skipped and this step leaves bit
                // 0 clear.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                }
                else
                {
                    c.V0 = 2;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                    c.V1 = (uint)ps.ReadU8(  c.S0 + 798 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        }
                    // Only a byte of 2 at S0+798 stores A1 back with bit 0 set. For any other
                    // value the OR result stays in V0 alone and is overwritten at the next load
                    // without being written.
                    if (c.V1 != c.V0)
                    {
                        uint _ori_rs8 = c.A1;
                        c.V0 = unchecked(c.A1 | 1);
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 5, unchecked((ushort)1), c.V0, _ori_rs8); }
                            }
                    }
                    else
                    {
                        uint _bs9_as = c.A1;
                        c.V0 = unchecked(c.A1 | 1);
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 5, unchecked((ushort)1), c.V0, _bs9_as); }
                            }
                        ps.WriteU32( c.A0+3916,  c.V0);
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 3916, c.V0); }
                            }
                    }
                }
                c.V0 = (uint)ps.ReadU8(  c.SP + 18 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    }
                uint _addi10_rs = c.V0;
                // Unsigned compare: bit 0 is set when the byte at SP+18 is 3 or more. A byte of 2
                // gives 1 and skips the write; a byte of 3 gives 0 and writes.
                c.V0 = (_addi10_rs < 3) ? 1U : 0U;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, _addi10_rs); }
                    }
                if (c.V0 != 0U)
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                }
                else
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                    // Re-reads the pointer and the current word before ORing in bit 0, so a bit
                    // set by an earlier test is kept; setting a bit that is already set changes
                    // nothing.
                    c.V1 = (uint)ps.ReadU32(  c.V0 + 7904 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7904, c.V1); }
                        }
                    c.V0 = (uint)ps.ReadU32(  c.V1 + 3916 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 3916, c.V0); }
                        }
                    uint _ori_rs11 = c.V0;
                    c.V0 = unchecked(c.V0 | 1);
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, _ori_rs11); }
                        }
                    ps.WriteU32( c.V1+3916,  c.V0);
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 3916, c.V0); }
                        }
                }
                c.V0 = (uint)ps.ReadU8(  c.SP + 20 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    }
                // Any nonzero byte at SP+20 sets bit 0 of the word at offset 3916.
                if (c.V0 == 0)
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                }
                else
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                    c.V1 = (uint)ps.ReadU32(  c.V0 + 7904 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7904, c.V1); }
                        }
                    c.V0 = (uint)ps.ReadU32(  c.V1 + 3916 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 3916, c.V0); }
                        }
                    uint _ori_rs12 = c.V0;
                    c.V0 = unchecked(c.V0 | 1);
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, _ori_rs12); }
                        }
                    ps.WriteU32( c.V1+3916,  c.V0);
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 3916, c.V0); }
                        }
                }
                c.V0 = 2148597760;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    }
                uint _addiu13_rs = c.V0;
                // A0 is recomputed as base+22712, the same address as S0, so these reads see the
                // same bytes as the earlier S0-based ones.
                c.A0 = c.V0 + 22712;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, unchecked((short)22712), c.A0, _addiu13_rs); }
                    }
                c.V1 = (uint)ps.ReadU8(  c.A0 + 3 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    }
                c.V0 = 1;
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                if (c.V1 != c.V0)
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                }
                else
                {
                    c.V0 = 2147811328;
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        }
                    c.V0 = (uint)ps.ReadU8(  c.A0 + 4 );
                        {
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        }
                    // This compares against V1, which is known to be 1 here, so bit 0 is set only
                    // when the bytes at +3 and +4 are both 1.
                    if (c.V0 != c.V1)
                    {
                        c.V0 = 2147811328;
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            }
                    }
                    else
                    {
                        c.V0 = 2147811328;
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            }
                        c.V1 = (uint)ps.ReadU32(  c.V0 + 7904 );
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7904, c.V1); }
                            }
                        c.V0 = (uint)ps.ReadU32(  c.V1 + 3916 );
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 3916, c.V0); }
                            }
                        uint _ori_rs14 = c.V0;
                        c.V0 = unchecked(c.V0 | 1);
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, _ori_rs14); }
                            }
                        ps.WriteU32( c.V1+3916,  c.V0);
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 3916, c.V0); }
                            }
                        c.V0 = 2147811328;
                            {
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            }
                    }
                }
                // Every branch above leaves V0 at 2147811328, and this load depends on it. Bit 0
                // of the word at offset 3952 is then set unconditionally whenever the word at A2
                // was 8.
                c.V1 = (uint)ps.ReadU32(  c.V0 + 7904 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 7904, c.V1); }
                    }
                c.V0 = (uint)ps.ReadU32(  c.V1 + 3952 );
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 3952, c.V0); }
                    }
                uint _ori_rs15 = c.V0;
                c.V0 = unchecked(c.V0 | 1);
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)1), c.V0, _ori_rs15); }
                    }
                ps.WriteU32( c.V1+3952,  c.V0);
                    {
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 3952, c.V0); }
                    }
            }
            // Restores RA and S0 from the frame before releasing it; this runs both after the 8
            // case and on the early exit.
            c.RA = (uint)ps.ReadU32(  c.SP + 68 );
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 68, c.RA); }
                }
            c.S0 = (uint)ps.ReadU32(  c.SP + 64 );
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64, c.S0); }
                }
            uint _SP_ADJUST_SAVE = c.SP;
            c.SP = c.SP + 72;
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)72), c.SP, _SP_ADJUST_SAVE); }
                }
            return;
        }

        /// <summary>
        /// Slot 621 dispatch, same pattern as slot 620.
        /// </summary>
        [HookSlot(621)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039A60(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[(int)621];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                func_80039A60_Orig(c, m);
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80039A60_Orig(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            uint _ENTRY_SP = c.SP;
            // The 24-byte frame exists only to keep RA at SP+16 across the call. A0 through A3
            // reach ___7tScreen exactly as this routine received them, and V0 and V1 come back
            // unchanged from the callee.
            c.SP = c.SP - 24;
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, _ENTRY_SP); }
                }
            ps.WriteU32( c.SP+16,  c.RA);
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
                }
            c.RA = 2147719792;
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                }
            ___7tScreen(c, m);
            c.RA = (uint)ps.ReadU32(  c.SP + 16 );
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
                }
            uint _SP_ADJUST_SAVE = c.SP;
            c.SP = c.SP + 24;
                {
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, _SP_ADJUST_SAVE); }
                }
            return;
        }

        /// <summary>
        /// Slot 622 dispatch: a registered delegate replaces DrawMoney__Fiiilii_Orig; otherwise
        /// that body runs with the same c and m.
        /// </summary>
        [HookSlot(622)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DrawMoney__Fiiilii(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[(int)622];
            if (hook != null)
            {
                hook(c, m);
            }
            else
            {
                DrawMoney__Fiiilii_Orig(c, m);
            }
        }

    }
}
