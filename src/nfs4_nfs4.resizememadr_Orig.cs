/*
 * Resizes a heap block in place and normalises three-component vectors, each written as MIPS-style
 * steps on the shared CpuContext registers and PSMemory. The resize routine reads the block's
 * 16-byte header and may absorb a flagged following block. It then computes an aligned size, calls
 * blockmove with the tail size and old and new end offsets, and, when enough space is left over,
 * splits it off as a new free block. Each public vector entry point first checks its hook slot, so
 * an installed hook replaces the built-in routine. The built-in routines load three components
 * from the address in A0, run shared code on T0–T2 and, for two of them, store the results at A1.
 * When Pgxp.CpuTracking is set, every step is also reported to PgxpCpu with register numbers and
 * operand values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

using System.Runtime.CompilerServices;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the block body address in A0 and the requested size in A1, and returns the same
        /// body address in V0. The header sits 16 bytes before the body: +2 is a halfword whose low
        /// 4 bits pick a pool table entry, +4 is the stored size, +8 links to the next block, and
        /// +12 is the back-link field written on a block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void resizememadr_Orig(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            // The 64-byte frame holds S0–S6 and RA at SP+32..60; SP+16..24 carry the extra
            // arguments for initmemblock.
            c.SP -= 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, (uint)(c.SP + 64));
            p.WriteU32(c.SP + 56, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56, c.S6);
            c.S6 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            p.WriteU32(c.SP + 48, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48, c.S4);
            p.WriteU32(c.SP + 44, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44, c.S3);
            // Locals like this capture a source register before it is overwritten, so the tracker
            // receives the pre-operation operand.
            ulong _257739 = c.S6;
            c.S3 = c.S6 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 22, -16, c.S3, (uint)(_257739));
            c.V0 = 2148794368; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ulong _257745 = c.V0;
            c.V0 = c.V0 - 964; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -964, c.V0, (uint)(_257745));
            p.WriteU32(c.SP + 60, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 60, c.RA);
            p.WriteU32(c.SP + 52, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52, c.S5);
            p.WriteU32(c.SP + 40, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
            p.WriteU32(c.SP + 36, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
            p.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            c.S1 = p.ReadU16((uint)(c.S3 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.S3 + 2, c.S1);
            c.S2 = p.ReadU32((uint)(c.S3 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3 + 8, c.S2);
            ulong _257774 = c.S1;
            // Table index example: a header halfword of 35 gives 35 & 15 = 3, times 4 = 12, so S5
            // is the word at table base + 12.
            c.V1 = c.S1 & 15; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, 15, c.V1, (uint)(_257774));
            ulong _257780 = c.V1;
            c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, (uint)(_257780));
            ulong _257787 = c.V1;
            ulong _257791 = c.V0;
            c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, (uint)(_257787), (uint)(_257791));
            c.A0 = p.ReadU16((uint)(c.S2 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 2, c.A0);
            c.S5 = p.ReadU32(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.V1, c.S5);
            ulong _257817 = c.A0;
            c.A0 = c.A0 & 16384; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 16384, c.A0, (uint)(_257817));
            // If bit 16384 is set in the next block's +2 halfword, that block is taken off the
            // pool's list by FREE_remove(S5, S2) and merged. This block's +8 link then skips to
            // the block after it, and that block's +12 field points back here. Both branches copy
            // A1 to S4 first, because A1 is reused as a call argument.
            if (c.A0 == 0) {
                c.S4 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            } else {
                c.S4 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
                c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.A1 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.RA = 2148476652; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FREE_remove(c, m);
                c.S2 = p.ReadU32((uint)(c.S2 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S2 + 8, c.S2);
                p.WriteU32(c.S3 + 8, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3 + 8, c.S2);
                p.WriteU32(c.S2 + 12, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S2 + 12, c.S3);
            }
            c.S0 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            ulong _257875 = c.S0;
            // Requests below 8 are adjusted: -1 becomes 1073741824, which the later gap check
            // replaces by the gap whenever the gap is smaller. Sizes 0..7 become 8, and other
            // negative values pass through unchanged.
            c.V0 = (uint)((int)c.S0 < (int)8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 8, c.V0, (uint)(_257875));
            if (c.V0 == 0) {
                c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = uint.MaxValue; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.S0 == c.V0) {
                    c.S0 = 1073741824; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                } else if ((int)c.S0 >= 0) {
                    c.S0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                }
            }
            c.A0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.RA = 2148476716; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The getblockname result and the header halfword are passed to MEM_tailsize. Its
            // result in A2 is kept unchanged through the blockmove call below.
            getblockname(c, m);
            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148476728; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            MEM_tailsize(c, m);
            c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
            // The word at pool entry +40 rounds the size: (size + tail + align + 15) & -align,
            // minus 16. Example: size 100, tail 4, align 16 gives 135 & -16 = 128, then 112.
            c.V1 = p.ReadU32((uint)(c.S5 + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S5 + 40, c.V1);
            ulong _257965 = c.S0;
            ulong _257968 = c.A2;
            c.V0 = c.S0 + c.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 6, c.V0, (uint)(_257965), (uint)(_257968));
            ulong _257977 = c.V1;
            c.A0 = c.V1 + 15; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 15, c.A0, (uint)(_257977));
            ulong _257986 = c.V0;
            ulong _257989 = c.A0;
            c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, (uint)(_257986), (uint)(_257989));
            ulong _257998 = c.V1;
            c.V1 = 0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, (uint)(_257998));
            ulong _258002 = c.V0;
            ulong _258005 = c.V1;
            c.V0 = c.V0 & c.V1; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, (uint)(_258002), (uint)(_258005));
            ulong _258009 = c.V0;
            c.S0 = c.V0 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -16, c.S0, (uint)(_258009));
            ulong _258015 = c.S2;
            ulong _258018 = c.S3;
            // The gap is the space from the end of this header to the next block: S2 - S3 - 16.
            // Example: headers at 0x1000 and 0x1100 give 240.
            c.V0 = c.S2 - c.S3; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 19, c.V0, (uint)(_258015), (uint)(_258018));
            ulong _258022 = c.V0;
            c.S1 = c.V0 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -16, c.S1, (uint)(_258022));
            ulong _258028 = c.S1;
            ulong _258032 = c.S0;
            c.V0 = (uint)((int)c.S1 < (int)c.S0 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 16, c.V0, (uint)(_258028), (uint)(_258032));
            // When the rounded size exceeds the gap, the block takes the whole gap. The stored
            // size becomes the gap minus the tail size, so data plus tail still fit.
            if (c.V0 != 0) {
                c.S0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 17, c.S0);
                ulong _258038 = c.S1;
                ulong _258041 = c.A2;
                c.S4 = c.S1 - c.A2; if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 17, 6, c.S4, (uint)(_258038), (uint)(_258041));
            }
            // blockmove receives A0 = body + old stored size, A1 = body + new size and A2 = tail
            // size, so its offsets follow the size change.
            c.A0 = p.ReadU32((uint)(c.S3 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 4, c.A0);
            ulong _258061 = c.S6;
            ulong _258064 = c.S4;
            c.A1 = c.S6 + c.S4; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 22, 20, c.A1, (uint)(_258061), (uint)(_258064));
            ulong _258073 = c.S6;
            ulong _258076 = c.A0;
            c.A0 = c.S6 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 22, 4, c.A0, (uint)(_258073), (uint)(_258076));
            c.RA = 2148476804; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            blockmove(c, m);
            ulong _258097 = c.S1;
            ulong _258100 = c.S0;
            c.V0 = c.S1 - c.S0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 16, c.V0, (uint)(_258097), (uint)(_258100));
            ulong _258104 = c.V0;
            // A split happens only if at least 65 bytes remain after the new size; a smaller
            // remainder stays inside this block. Example: gap 240 minus 112 leaves 128, so a new
            // block is made.
            c.V0 = (uint)((int)c.V0 < (int)65 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 65, c.V0, (uint)(_258104));
            if (c.V0 != 0) {
                p.WriteU32(c.S3 + 4, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 4, c.S4);
            } else {
                p.WriteU32(c.S3 + 4, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3 + 4, c.S4);
                ulong _258120 = c.S0;
                // The new block starts at body + size + 16. initmemblock gets zeros in A0's
                // companions A1–A3, and stack arguments 0, this header and the next block.
                // FREE_add then registers it with the pool, and the two links splice it between
                // this block and the next.
                c.S0 = c.S0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, (uint)(_258120));
                ulong _258127 = c.S6;
                ulong _258131 = c.S0;
                c.S0 = c.S6 + c.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 22, 16, c.S0, (uint)(_258127), (uint)(_258131));
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                p.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
                p.WriteU32(c.SP + 20, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 20, c.S3);
                p.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
                c.RA = 2148476860; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                initmemblock(c, m);
                c.A0 = c.S5; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2148476872; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FREE_add(c, m);
                p.WriteU32(c.S2 + 12, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 12, c.S0);
                p.WriteU32(c.S3 + 8, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3 + 8, c.S0);
            }
            // The body address is returned unchanged; then every saved register and SP are
            // restored.
            c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0);
            c.RA = p.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S6 = p.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56, c.S6);
            c.S5 = p.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52, c.S5);
            c.S4 = p.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48, c.S4);
            c.S3 = p.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44, c.S3);
            c.S2 = p.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
            c.S1 = p.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
            c.S0 = p.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            c.SP += 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, (uint)(c.SP - 64));
            return;
        }

        /// <summary>
        /// When slot 2030 holds a hook, it runs instead of VectorNormalS_Orig, and the built-in
        /// code is skipped entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2030)]
        public static void VectorNormalS(CpuContext c, IMemory m) {
            var h = __HookSlots[2030];
            if (h is not null) { h(c, m); return; }
            VectorNormalS_Orig(c, m);
        }

        /// <summary>
        /// Loads three 32-bit words from A0 into T0–T2 and hands control to func_800F284C without
        /// setting RA. Its behaviour and output come from that routine, and its return ends this
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VectorNormalS_Orig(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.T0 = p.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
            c.T1 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 4, c.T1);
            c.T2 = p.ReadU32((uint)(c.A0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8, c.T2);
            func_800F284C(c, m);
        }

        /// <summary>
        /// Slot 2031 works the same way: an installed hook fully replaces VectorNormal_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2031)]
        public static void VectorNormal(CpuContext c, IMemory m) {
            var h = __HookSlots[2031];
            if (h is not null) { h(c, m); return; }
            VectorNormal_Orig(c, m);
        }

        /// <summary>
        /// Reads three 32-bit components from A0 and runs _VectorNormalSS_kernel on T0–T2. It then
        /// writes the three words to A1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VectorNormal_Orig(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.T0 = p.ReadU32(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.A0, c.T0);
            c.T1 = p.ReadU32((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.A0 + 4, c.T1);
            c.T2 = p.ReadU32((uint)(c.A0 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.A0 + 8, c.T2);
            // Setting RA for the call would lose the caller's return address, so it is parked in
            // A3. The kernel must leave A3 unchanged for the restore below to work.
            c.A3 = c.RA; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 31, c.A3);
            c.RA = 2148476968; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _VectorNormalSS_kernel(c, m);
            p.WriteU32(c.A1, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
            p.WriteU32((uint)(c.A1 + 4), c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 4, c.T1);
            p.WriteU32((uint)(c.A1 + 8), c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 8, c.T2);
            c.RA = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(31, 7, c.RA);
            return;
        }

        /// <summary>
        /// Slot 2032 gives hooks the same full replacement of VectorNormalSS_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2032)]
        public static void VectorNormalSS(CpuContext c, IMemory m) {
            var h = __HookSlots[2032];
            if (h is not null) { h(c, m); return; }
            VectorNormalSS_Orig(c, m);
        }

        /// <summary>
        /// Shares the kernel with VectorNormal but works on 16-bit components: three halfwords at
        /// A0+0, +2 and +4, with the result written back to A1 in the same layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void VectorNormalSS_Orig(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            // The short cast sign-extends each halfword, so 0xFFFF enters the kernel as -1.
            c.T0 = (uint)(short)p.ReadU16(c.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0, c.T0);
            c.T1 = (uint)(short)p.ReadU16((uint)(c.A0 + 2)); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.A0 + 2, c.T1);
            c.T2 = (uint)(short)p.ReadU16((uint)(c.A0 + 4)); if (Pgxp.CpuTracking) PgxpCpu.Lh(10, c.A0 + 4, c.T2);
            c.A3 = c.RA; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 31, c.A3);
            c.RA = 2148477016; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            _VectorNormalSS_kernel(c, m);
            // Only the low 16 bits of each result are stored; higher bits are dropped.
            p.WriteU16(c.A1, (ushort)c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.A1, c.T0);
            p.WriteU16((uint)(c.A1 + 2), (ushort)c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A1 + 2, c.T1);
            p.WriteU16((uint)(c.A1 + 4), (ushort)c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A1 + 4, c.T2);
            // Restores the caller's return address saved in A3 before the kernel call.
            c.RA = c.A3; if (Pgxp.CpuTracking) PgxpCpu.Move(31, 7, c.RA);
            return;
        }
    }
}
