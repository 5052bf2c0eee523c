/*
 * Refreshes the two video-wall panels of the duel car-select screen. It compares fields of a
 * car-info record with values cached on the screen object, and it reloads and re-brightens a panel
 * only when they differ. Each routine runs on an emulated CPU context: the screen pointer arrives
 * in A0 and the car-info pointer in A1. Saved registers and the return address are spilled to a
 * stack frame cut from SP and restored before returning. When Pgxp.CpuTracking is on, every
 * register move is mirrored to PgxpCpu so precision tracking follows the same values. The public
 * entry points check __HookSlots first, so an installed hook can replace the body entirely.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateVideoWall__20tScreenCarSelectDuelR8tCarInfo_Orig(CpuContext c, IMemory mem)
        {
            // The cast requires the caller's memory to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory m = (PSMemory)mem;
            uint tmp;
            // A 32-byte frame holds S0, S1 and RA, because the calls below overwrite RA and the
            // body keeps the screen in S1 and the car info in S0 across them.
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, unchecked(tmp = c.SP + 32u));
            m.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 20u), c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16u), c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            m.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 24u), c.RA);
            c.V1 = m.ReadU8(c.S0 + 200u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = unchecked((uint)unchecked((short)m.ReadU16(c.S1 + 286u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 286u, c.V0);
            // Ends true only when byte 200 equals the halfword cached at 286, the signed byte at
            // offset 0 equals the halfword at 288, and either byte 2 is not 7 or the halfword at
            // 290 equals byte 199; any mismatch falls through to the reload.
            bool unchanged = false;
            // The byte is zero-extended but the cached halfword is sign-extended, so a negative
            // cached value never matches and always forces a reload.
            if (c.V1 == c.V0)
            {
                c.V1 = unchecked((uint)unchecked((sbyte)m.ReadU8(c.S0)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = unchecked((uint)unchecked((short)m.ReadU16(c.S1 + 288u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 288u, c.V0);
                bool sameSlot = c.V1 == c.V0;
                // V0 gets 7 before the branch, so the test at 46 sees it only on the matching
                // path.
                c.V0 = 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (sameSlot)
                {
                    c.V1 = m.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    if (c.V1 != c.V0)
                    {
                        unchanged = true;
                    }
                    else
                    {
                        // Only when byte 2 equals 7 does the check go on to the field cached at
                        // 290.
                        c.V1 = unchecked((uint)unchecked((short)m.ReadU16(c.S1 + 290u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 290u, c.V1);
                        c.V0 = m.ReadU8(c.S0 + 199u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        unchanged = c.V1 == c.V0;
                    }
                }
            }
            if (!unchanged)
            {
                c.V0 = unchecked((uint)unchecked((sbyte)m.ReadU8(c.S0)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A negative byte at offset 0, for example 0xFF read as -1, skips the swap
                // shape-file load, but the cached fields below are still refreshed.
                if ((int)c.V0 >= 0)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    tmp = c.S0;
                    unchecked { c.A1 = c.S0 + unchecked((uint)16); }
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, unchecked((short)16), c.A1, tmp);
                    // RA is set to a fixed return-address value before each call, as a real
                    // jump-and-link would leave it.
                    c.RA = 2147736140u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AsyncLoadSwapShapeFile__7tScreenPc(c, m);
                }
                c.V0 = m.ReadU8(c.S0 + 200u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // Storing these three fields at 286, 288 and 290 makes the next call with the same
                // record take the unchanged path.
                m.WriteU16(c.S1 + 286u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 286u, c.V0);
                c.V0 = m.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                tmp = c.V0;
                // Shifting left 24 and then arithmetically right 24 sign-extends the byte: 0xFF
                // becomes 0xFF000000 and then 0xFFFFFFFF, stored as halfword 0xFFFF. This matches
                // the signed read at 35, so the later comparison agrees.
                c.V0 = c.V0 << 24;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, tmp);
                tmp = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> 24));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, tmp);
                m.WriteU16(c.S1 + 288u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 288u, c.V0);
                c.V0 = m.ReadU8(c.S0 + 199u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A2 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                // The word at 900 is zeroed on every reload, in between the other cache writes.
                m.WriteU32(c.S1 + 900u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 900u, 0u);
                m.WriteU16(c.S1 + 290u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 290u, c.V0);
                c.RA = 2147736192u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // SetBrightness receives the screen in A0 and zero in both A1 and A2, since A2 was
                // copied from A1 at 95.
                SetBrightness__16tScreenCarSelectss(c, m);
                tmp = c.S1;
                // func_80037050 is handed the address 772 bytes into the screen object.
                unchecked { c.A0 = c.S1 + unchecked((uint)772); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)772), c.A0, tmp);
                c.RA = 2147736200u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80037050(c, m);
            }
            // RA, S1 and S0 are restored from the frame on both paths, so the caller sees its
            // saved registers unchanged.
            c.RA = m.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = m.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = m.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, unchecked(tmp));
        }

        /// <summary>
        /// If hook slot 667 is filled, the delegate runs instead of the original body and gets the
        /// same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(667)]
        public static void UpdateOpponentVideoWall__20tScreenCarSelectDuelR8tCarInfo(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[667];
            if (hook != null) { hook(c, m); return; }
            UpdateOpponentVideoWall__20tScreenCarSelectDuelR8tCarInfo_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateOpponentVideoWall__20tScreenCarSelectDuelR8tCarInfo_Orig(CpuContext c, IMemory mem)
        {
            PSMemory m = (PSMemory)mem;
            uint tmp;
            // A 64-byte frame: bytes 16 to 47 hold a text buffer for sprintf, and S0 (screen), S1
            // (car info) and RA are saved at 48, 52 and 56.
            c.SP = c.SP - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, unchecked(tmp = c.SP + 64u));
            m.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 48u), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            m.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked(c.SP + 52u), c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            m.WriteU32(c.SP + 56u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 56u), c.RA);
            c.V1 = m.ReadU8(c.S1 + 200u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = unchecked((uint)unchecked((short)m.ReadU16(c.S0 + 928u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 928u, c.V0);
            // Only byte 200 is compared, against the halfword cached at 928. A1's upper half is
            // loaded before the branch whatever the outcome.
            bool changed = c.V1 != c.V0;
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            if (changed)
            {
                tmp = c.SP;
                unchecked { c.A0 = c.SP + unchecked((uint)16); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, tmp);
                tmp = c.A1;
                // A1 becomes a format-string address built from the upper half set at 153 plus
                // 6860. sprintf then writes into the frame buffer, using the text at car info plus
                // 16 as its argument.
                unchecked { c.A1 = c.A1 + unchecked((uint)6860); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)6860), c.A1, tmp);
                tmp = c.S1;
                unchecked { c.A2 = c.S1 + unchecked((uint)16); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 17, unchecked((short)16), c.A2, tmp);
                c.RA = 2147736280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.sprintf(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                tmp = c.SP;
                unchecked { c.A1 = c.SP + unchecked((uint)16); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, tmp);
                tmp = c.S0;
                unchecked { c.A2 = c.S0 + unchecked((uint)936); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 16, unchecked((short)936), c.A2, tmp);
                c.RA = 2147736296u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The formatted buffer names the file for AsyncLoadShapeFile, and the shape
                // information at screen plus 936 receives the result.
                AsyncLoadShapeFile__7tScreenPcR17tShapeInformation(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                m.WriteU32(c.S0 + 932u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 932u, 0u);
                c.V0 = m.ReadU8(c.S1 + 200u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // Caching byte 200 at 928 makes repeat calls with the same record do nothing until
                // that byte changes.
                m.WriteU16(c.S0 + 928u, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 928u, c.V0);
                c.RA = 2147736324u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This call differs from the player panel's: A1 is 0 and A2 is 1.
                SetBrightness__16tScreenCarSelectss(c, m);
                tmp = c.S0;
                unchecked { c.A0 = c.S0 + unchecked((uint)828); }
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, unchecked((short)828), c.A0, tmp);
                c.RA = 2147736332u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The address 828 bytes into the screen object is passed to func_80037050, the
                // same helper used with offset 772 above.
                func_80037050(c, m);
            }
            c.RA = m.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56u, c.RA);
            c.S1 = m.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
            c.S0 = m.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
            tmp = c.SP;
            c.SP = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, unchecked(tmp));
        }

        /// <summary>
        /// If hook slot 668 is filled, the delegate replaces the original background drawing;
        /// otherwise the original body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(668)]
        public static void DrawBackground__20tScreenCarSelectDuel(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[668];
            if (hook != null) { hook(c, m); return; }
            DrawBackground__20tScreenCarSelectDuel_Orig(c, m);
        }

    }
}
#pragma warning restore CS0219, CS0649
