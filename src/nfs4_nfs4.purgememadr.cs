/*
 * Emulates three guest routines, each behind a hook entry point. purgememadr takes a payload
 * address and finds its 16-byte header. It unlinks neighbouring headers flagged 0x4000 from a
 * doubly linked block chain and hands the surviving header to FREE_add. filesize stores its
 * argument and a global in a stack block, then calls FILE_atomic with a code address and the
 * constant 100. filesizeatomic chains three helper calls and returns 0 if the first one fails.
 * Each public method runs a non-null hook from __HookSlots instead of its _Orig body, and every
 * guest step is mirrored to PgxpCpu when Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1726)]
        public static void purgememadr(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 1726 runs instead of purgememadr_Orig, not before it, so the
            // hook must keep the guest register and stack contract itself.
            var __hook = __HookSlots[1726];
            if (__hook != null) { __hook(c, m); return; } purgememadr_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void purgememadr_Orig(CpuContext c, IMemory m)
        {
            // The cast throws if m is an IMemory that is not a PSMemory, since the typed reads and
            // writes below need it.
            var psm = (PSMemory)m;

            uint tmp21, tmp22;
            // Opens a 40-byte frame with RA at +32 and S3 to S0 at +28 down to +16, because block
            // pointers live in S0 to S3 across the FREE_remove and FREE_add calls and the epilogue
            // restores them from the same slots.
            c.SP = (tmp21 = c.SP) - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, tmp21);
            psm.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            psm.WriteU32(c.SP + 28u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            psm.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            psm.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            psm.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // A zero address skips all list work but still returns 1 in V0.
            if (c.A0 != 0)
            {
                tmp21 = c.A0;
                // The header starts 16 bytes before the given address: +2 holds a flags halfword,
                // +8 the previous header and +12 the next header, going by how the links are
                // rewritten below.
                c.S0 = (tmp22 = c.A0) - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 4, unchecked((short)-16), c.S0, tmp21);
                // V0 becomes 0x80140000 - 964 = 0x8013FC3C, the base of a table of words indexed
                // by the low four flag bits.
                c.V0 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                tmp21 = c.V0;
                c.V0 = (tmp22 = c.V0) - 964u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-964), c.V0, tmp21);
                c.S1 = psm.ReadU32(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S0 + 8u, c.S1);
                c.V1 = psm.ReadU16(c.A0 - 14u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 14u, c.V1);
                c.S2 = psm.ReadU32(c.S0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S0 + 12u, c.S2);
                tmp21 = c.V1;
                // Example: flags 0x4003 give index 3, byte offset 12, so S3 is the word read from
                // 0x8013FC48.
                c.V1 = (tmp22 = c.V1) & 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, tmp21);
                tmp21 = c.V1;
                c.V1 = (tmp22 = c.V1) << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp21);
                tmp21 = c.V1;
                tmp22 = c.V0;
                c.V1 = tmp21 + tmp22;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp21, tmp22);
                c.A0 = psm.ReadU16(c.S2 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 2u, c.A0);
                c.S3 = psm.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V1, c.S3);
                tmp21 = c.A0;
                // Bit 0x4000 of a neighbour's flags decides merging: only neighbours with it set
                // are passed to FREE_remove, with S3 as the first argument.
                c.A0 = (tmp22 = c.A0) & 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 16384, c.A0, tmp21);
                if (c.A0 == 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.RA = 2148426120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After the next header leaves its free list, it replaces the current header
                    // in the chain: S0 becomes the next header, its prev is set to S1, and both
                    // its successor's prev and S1's next point at it.
                    FREE_remove(c, m);
                    c.S0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                    c.S2 = psm.ReadU32(c.S0 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S0 + 12u, c.S2);
                    psm.WriteU32(c.S0 + 8u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8u, c.S1);
                    psm.WriteU32(c.S2 + 8u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S2 + 8u, c.S0);
                    psm.WriteU32(c.S1 + 12u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 12u, c.S0);
                }
                // The previous header is tested as S1 stands now; if it is flagged too, it is
                // unlinked instead and S0 stays the surviving header.
                c.V0 = psm.ReadU16(c.S1 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 2u, c.V0);
                tmp21 = c.V0;
                c.V0 = (tmp22 = c.V0) & 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, tmp21);
                if (c.V0 == 0)
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                }
                else
                {
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                    c.RA = 2148426168u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    FREE_remove(c, m);
                    // S1's own prev link is read before S1 is overwritten, so the writes below
                    // skip the old previous header and keep S0's next as S2.
                    c.S1 = psm.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.S1 + 8u, c.S1);
                    psm.WriteU32(c.S0 + 12u, c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 12u, c.S2);
                    psm.WriteU32(c.S0 + 8u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 8u, c.S1);
                    psm.WriteU32(c.S1 + 12u, c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 12u, c.S0);
                }
                // Whichever header is left in S0 goes back to FREE_add under the same table word
                // S3 used for removal.
                c.A0 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2148426196u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FREE_add(c, m);
            }
            c.RA = psm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S3 = psm.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = psm.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = psm.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = psm.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // V0 is always 1 on return, whether or not the address was zero.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            tmp22 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp22);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1727)]
        public static void filesizeatomic(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 1727 replaces filesizeatomic_Orig entirely.
            var __hook = __HookSlots[1727];
            if (__hook != null) { __hook(c, m); return; } filesizeatomic_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void filesizeatomic_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;

            uint tmp21, tmp22;
            c.SP = (tmp21 = c.SP) - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, tmp21);
            // S0 keeps the incoming A0 across the calls, and SP+16 is an out-slot whose address is
            // passed to func_800EB204 in A3.
            psm.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            psm.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            // The first word at the address in A1 becomes the first argument; A1 is then reused
            // for the constant 1 and A2 for the original A0.
            c.A0 = psm.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1, c.A0);
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            tmp21 = c.SP;
            c.A3 = (tmp22 = c.SP) + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)16), c.A3, tmp21);
            c.RA = 2148426264u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800EB204(c, m);
            // A zero result from func_800EB204 makes the routine return 0 without the other two
            // calls.
            if (c.V0 != 0)
            {
                tmp21 = c.S0;
                // Example: with an incoming A0 of 5, both later calls get A1 = 4, and the word
                // func_800EB204 left at SP+16 is their A0.
                c.S0 = (tmp22 = c.S0) - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, tmp21);
                c.A0 = psm.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 2148426292u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB300(c, m);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.A0 = psm.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 16u, c.A0);
                // A1 is taken from S0 before S0 is reused to hold func_800EB300's result, which
                // survives the func_800EB2AC call and becomes the return value.
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148426308u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800EB2AC(c, m);
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            }
            else
            {
                tmp21 = c.S0;
                // S0 is decremented here as well, but the epilogue restores it, so only V0 = 0
                // reaches the caller.
                c.S0 = (tmp22 = c.S0) - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, tmp21);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            c.RA = psm.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S0 = psm.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            tmp22 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, tmp22);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1728)]
        public static void filesize(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 1728 replaces filesize_Orig entirely.
            var __hook = __HookSlots[1728];
            if (__hook != null) { __hook(c, m); return; } filesize_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void filesize_Orig(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;

            // A global word at 0x80140000 - 4172 is loaded before the frame is built and stored at
            // SP+28 below.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = psm.ReadU32(c.V0 - 4172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4172u, c.V0);
            uint tmp21, tmp22;
            c.SP = (tmp21 = c.SP) - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, tmp21);
            psm.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            // SP+16 and SP+28 form a block whose address goes out in A3: the caller's A0 sits at
            // offset 0 and the global at offset 12.
            psm.WriteU32(c.SP + 16u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 16u, c.A0);
            psm.WriteU32(c.SP + 28u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 28u, c.V0);
            c.RA = 2148426356u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800F6A70(c, m);
            // A0 becomes 0x800E0000 + 25076 = 0x800E61F4. Counted from the return addresses above,
            // this is the entry of filesizeatomic: 0x800E61D4 plus purgememadr's eight epilogue
            // instructions, or 0x800E6218 minus filesizeatomic's nine leading instructions.
            c.A0 = 2148401152u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            tmp21 = c.A0;
            c.A0 = (tmp22 = c.A0) + 25076u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)25076), c.A0, tmp21);
            // A1 carries func_800F6A70's result and A2 the constant 100.
            c.A1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
            c.A2 = 100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            tmp21 = c.SP;
            c.A3 = (tmp22 = c.SP) + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)16), c.A3, tmp21);
            c.RA = 2148426380u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FILE_atomic(c, m);
            // V0 is left as FILE_atomic set it, so that is filesize's result; only RA needs
            // restoring because no S register is used.
            c.RA = psm.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            tmp22 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, tmp22);
            return;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1729)]
        public static void loadfileadratomic(CpuContext c, IMemory m)
        {
            // A non-null hook in slot 1729 replaces loadfileadratomic_Orig entirely.
            var __hook = __HookSlots[1729];
            if (__hook != null) { __hook(c, m); return; } loadfileadratomic_Orig(c, m);
        }
    }
}
