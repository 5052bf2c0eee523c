/*
 * Handles input for a menu item by reading a key code through a pointer argument and using it to
 * switch a flag at item offset 68. Key 2 sets the flag and key 16 clears it. Each switch plays a
 * front-end sound, stops the song, restarts the music system with different parameters and starts
 * a song. Setting the flag also stores an AudioMus_GetSongList result in a global structure, which
 * clearing frees through purgememadr. Depending on the flag and a halfword at offset 42, the
 * method may call indirectly through a table reached from the item, turns keys 512 and 1024 into
 * 1, and passes all four arguments to func_800247C0. The second method sends a draw call to a hook
 * in slot 209 when one is registered, and otherwise to its _Orig version.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;
using static Recompiled.nfs4_nfs4;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Arguments arrive in A0 to A3 as in MIPS o32: A0 is the item object, kept in S1; A1 is
        /// kept in S3; A2 points to the key word and is kept in S2; A3 is kept in S4. All four are
        /// passed on to func_800247C0 at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ProcessInput__25tMenuItemSlidingActivated7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            uint s = c.SP;
            // Allocates a 40-byte frame. The saves below use offsets 16 to 36, which leaves the
            // lowest 16 bytes as the o32 argument area. The matching add of 40 at the end must
            // return SP to its entry value.
            c.SP = c.SP - 40u;
            // When PGXP tracking is on, each operation is mirrored to PgxpCpu using MIPS register
            // numbers (29 is SP, 17 is S1, 4 is A0), so each tracking call must stay paired with
            // the operation just before it.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s);
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            b.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            b.WriteU32(c.SP + 32u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            b.WriteU32(c.SP + 36u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // V1 holds the key value. A value of 2 leads to the branch that sets the flag at item
            // offset 68, and 16 to the branch that clears it. Any other value goes straight to L0.
            c.V1 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both arms copy A3 into S4 first, so S4 is set whichever way the test goes.
            if (c.V1 == c.V0)
            {
                c.S4 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            }
            else
            {
                c.S4 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) goto L0;
                c.V0 = b.ReadU32(c.S1 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68u, c.V0);
                // Key 16 acts only when the flag is set. With the flag clear, nothing changes and
                // control goes to L0.
                if (c.V0 == 0u) goto L0;
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2147606784u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioCmn_PlayFESFX__Fi(c, m);
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Clears the flag and writes 1 over the key word. This stops the later 512 and
                // 1024 tests from matching, and func_800247C0 receives 1 instead of 16.
                b.WriteU32(c.S1 + 68u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 68u, 0u);
                b.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.RA = 2147606804u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_StopSong__Fi(c, m);
                // S0 holds the base of a fixed global area. The word at base+11640 points to a
                // structure whose field at +120 holds the value that AudioMus_GetSongList returned
                // in the key-2 branch.
                c.S0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = b.ReadU32(c.S0 + 11640u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 11640u, c.V0);
                c.A0 = b.ReadU32(c.V0 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 120u, c.A0);
                // A non-zero field is passed in A0 to purgememadr before it is zeroed. The
                // structure pointer is then loaded again because the call may overwrite V0.
                if (c.A0 != 0u)
                {
                    c.RA = 2147606840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    purgememadr(c, m);
                    c.V0 = b.ReadU32(c.S0 + 11640u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 11640u, c.V0);
                }
                b.WriteU32(c.V0 + 120u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 120u, 0u);
                c.RA = 2147606852u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_SysCleanUp__Fv(c, m);
                // Restarts the music system with A0 set to 55296, A1 set to 98304 (65536 | 32768)
                // and A2 set to a fixed address. It then passes another fixed address to
                // AudioMus_PlaySong. The key-2 branch uses 49152 and different addresses.
                uint _lc_0 = 0u;
                c.A0 = 55296u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)55296, c.A0, _lc_0);
                c.A1 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint _lc_1 = c.A1;
                c.A1 = c.A1 | 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)32768, c.A1, _lc_1);
                c.A2 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint _lc_2 = c.A2;
                c.A2 = c.A2 + 2404u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2404, c.A2, _lc_2);
                c.RA = 2147606876u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_SysStartUp__FiiPc(c, m);
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _lc_3 = c.A0;
                c.A0 = c.A0 + 2412u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2412, c.A0, _lc_3);
                c.RA = 2147606888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_PlaySong__FPc(c, m);
                goto L0;
            }
            // On the key-2 path, work happens only when the flag at offset 68 is clear. If the
            // flag is already set, this block is skipped.
            c.V0 = b.ReadU32(c.S1 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68u, c.V0);
            if (c.V0 == 0u)
            {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147606920u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioCmn_PlayFESFX__Fi(c, m);
                c.A0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets the flag to 1 and writes 1 over the key word, in the same way as the key-16
                // branch.
                b.WriteU32(c.S1 + 68u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 68u, c.V0);
                b.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
                c.RA = 2147606940u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_StopSong__Fi(c, m);
                c.RA = 2147606948u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_SysCleanUp__Fv(c, m);
                uint _lc_0 = 0u;
                c.A0 = 49152u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)49152, c.A0, _lc_0);
                c.A1 = 65536u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                uint _lc_1 = c.A1;
                c.A1 = c.A1 | 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)32768, c.A1, _lc_1);
                c.A2 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                uint _lc_2 = c.A2;
                c.A2 = c.A2 + 2420u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)2420, c.A2, _lc_2);
                c.RA = 2147606972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_SysStartUp__FiiPc(c, m);
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _lc_3 = c.A0;
                c.A0 = c.A0 + 2428u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2428, c.A0, _lc_3);
                c.RA = 2147606984u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                AudioMus_PlaySong__FPc(c, m);
                c.A0 = 2147549184u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint _lc_4 = c.A0;
                c.A0 = c.A0 + 2436u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2436, c.A0, _lc_4);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.RA = 2147607000u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // AudioMus_GetSongList is called with a fixed address and 0. Its V0 result is
                // stored at +120 of the global structure, where the key-16 branch later frees it
                // through purgememadr.
                AudioMus_GetSongList__FPci(c, m);
                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 + 11640u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 11640u, c.V1);
                b.WriteU32(c.V1 + 120u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 120u, c.V0);
            }
        L0:;
            // Reads the signed halfword at item offset 42. The indirect call can happen only when
            // this is zero. Otherwise the flag is read again after the call block.
            c.V0 = (uint)(short)b.ReadU16(c.S1 + 42u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 42u, c.V0);
            if (c.V0 == 0u)
            {
                c.V0 = b.ReadU32(c.S1 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68u, c.V0);
                // With the flag clear, both the indirect call and the 512/1024 mapping are
                // skipped, and control jumps to L2.
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    goto L2;
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V1 = b.ReadU32(c.S1 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 28u, c.V1);
                // A null pointer at offset 28 skips the indirect call. V0 still holds the non-zero
                // flag, so L1 takes its mapping branch.
                if (c.V1 == 0u)
                {
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    goto L1;
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
                // Makes an indirect call through a table whose address is word 104 of the object
                // at offset 28. The signed halfword at table+24 is added to that object pointer to
                // form A0, and the word at table+28 is the call target. For example, an object at
                // 4096 with a halfword of -8 gives A0 = 4088. A1 to A3 carry S3, S2 and S4.
                c.V0 = b.ReadU32(c.V1 + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 104u, c.V0);
                c.A3 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
                c.A0 = (uint)(short)b.ReadU16(c.V0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 24u, c.A0);
                c.V0 = b.ReadU32(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 28u, c.V0);
                uint _add = c.V1;
                uint _and = c.A0;
                c.A0 = _add + _and;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _add, _and);
                c.RA = 2147607096u;
                // Dispatcher.Call runs the code at the address in V0. Unlike the named calls, this
                // RA load is not mirrored to PGXP.
                Dispatcher.Call(c, m, c.V0);
            }
            // V0 was overwritten by the call target or never held the flag on this path, so the
            // flag is read again.
            c.V0 = b.ReadU32(c.S1 + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 68u, c.V0);
        L1:;
            // With the flag set, a key of 512 or 1024 becomes 1 before the handoff, and any other
            // value passes through unchanged. With the flag clear, the key word is left as it is.
            if (c.V0 == 0u)
            {
                c.V0 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = b.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2, c.V1);
                if (c.V1 == c.V0)
                {
                    c.V0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1024u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        goto L2;
                    }
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU32(c.S2, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2, c.V0);
            }
            // Every path into L2 sets A0 to the item pointer, because func_800247C0 expects it
            // there.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        L2:;
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 18, c.A2);
            c.A3 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);
            c.RA = 2147607164u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_800247C0 receives the same four arguments this method got. The key word may
            // have been rewritten to 1 by the steps above.
            func_800247C0(c, m);
            // Restores RA and S0 to S4 from the offsets where they were saved, then pops the
            // 40-byte frame so the caller sees its registers unchanged.
            c.RA = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint spBefore = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, spBefore);
        }

        /// <summary>
        /// Calls the hook registered in slot 209 when there is one, and that hook fully replaces
        /// the call. MyLeftRightDraw__22tMenuItemLeftRightFadeii_Orig runs only when the slot is
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(209)]
        public static void MyLeftRightDraw__22tMenuItemLeftRightFadeii(CpuContext c, IMemory m)
        {
            var s = __HookSlots[209];
            if (s != null) { s(c, m); return; }
            MyLeftRightDraw__22tMenuItemLeftRightFadeii_Orig(c, m);
        }
    }
}
