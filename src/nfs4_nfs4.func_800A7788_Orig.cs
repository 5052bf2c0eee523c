/*
 * Manages a pool of 48-byte records and tears down one kind of object. The pool's base pointer is
 * kept in the word at GP+3456 and its running count in the word at GP+3460. func_800A7788_Orig
 * reserves the pool through reservememadr and zeroes the count. func_800A77E4 hands out the next
 * record's address and bumps the count, func_800A780C steps the count back, and func_800A77C0
 * passes the base to purgememadr and zeroes the count. Methods marked HookSlot first check their
 * __HookSlots entry so that a registered delegate can run instead of the _Orig body.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Reserves room for the record count in A0, at 48 bytes each, and makes it the pool. A1 is
        /// built as count*2+count, then shifted left by 4: for A0=10 that gives 20, then 30, then
        /// 480. A0 is then replaced with 0x80050000+26672 and A2 is set to zero, so A0, A1 and A2
        /// carry those values into reservememadr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7788_Orig(CpuContext c, IMemory m)
        {
            // The cast through object needs m to be a PSMemory at run time; any other IMemory
            // makes this line throw InvalidCastException.
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            // Opens a 24-byte stack frame; the word at SP+16 holds the caller's RA while
            // reservememadr runs, because the call sequence overwrites c.RA.
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                // When tracking is on, each register or memory step is mirrored to PgxpCpu with
                // MIPS register numbers (29 is SP, 31 is RA, 2 is V0, 4 to 6 are A0 to A2) so the
                // tracker's view of the registers keeps pace with CpuContext.
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            c.V0 = unchecked(0x80050000u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint a0 = c.A0;
            c.A1 = unchecked(c.A0 << 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 4, 1, c.A1, a0);
            }
            uint a1 = c.A1;
            a0 = c.A0;
            // A1 now holds the count times 3, which the shift below turns into count times 48.
            c.A1 = unchecked(a1 + a0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(5, 5, 4, c.A1, a1, a0);
            }
            c.A0 = unchecked(c.V0 + 26672u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 2, 26672, c.A0, c.V0);
            }
            a1 = c.A1;
            c.A1 = unchecked(c.A1 << 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 4, c.A1, a1);
            }
            // RA is saved before the call so it can be restored afterwards; without this the
            // return chain to this method's caller is lost.
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.A2 = 0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(6, 0, 0);
            }
            // RA is set to the return address that follows the call, so that code inside the
            // callee which saves and reloads RA sees the expected value.
            c.RA = 0x800A77AC;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A77AC);
            }
            reservememadr(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            // reservememadr's result in V0 becomes the pool base that func_800A77E4 and
            // func_800A77C0 read later.
            memory.WriteU32(c.GP + 3456u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.GP + 3456u, c.V0);
            }
            // Resetting the count to zero means the first record handed out afterwards starts
            // exactly at the base.
            memory.WriteU32(c.GP + 3460, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.GP + 3460, 0);
            }
            sp = c.SP;
            // Pops the frame so SP is back to its value on entry; every frame in this class is
            // opened and closed by the same amount.
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        /// <summary>
        /// Entry point for hook slot 1035; a non-null delegate fully replaces func_800A77C0_Orig,
        /// and the delegate must then do any pool release itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1035)]
        public static void func_800A77C0(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1035];
            if (slot is not null) { slot(c, m); return; }
            func_800A77C0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A77C0_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            // The pool base is loaded into A0 before the frame is built, because purgememadr takes
            // it as its argument.
            c.A0 = memory.ReadU32(c.GP + 3456);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.GP + 3456, c.A0);
            }
            uint sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 0x800A77D4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A77D4);
            }
            purgememadr(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            // Only the count is zeroed; the base word at GP+3456 keeps its old value after
            // purgememadr.
            memory.WriteU32(c.GP + 3460, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.GP + 3460, 0);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1036)]
        public static void func_800A77E4(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1036];
            if (slot is not null) { slot(c, m); return; }
            func_800A77E4_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine with no stack frame. It returns in V0 the address of the next record, base
        /// + oldCount*48, and stores oldCount+1 back. For a stored count of 2 it writes 3 and
        /// returns base+96 (2*3=6, 6&lt;&lt;4=96).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A77E4_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            c.V1 = memory.ReadU32(c.GP + 3460);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.GP + 3460, c.V1);
            }
            uint v1 = c.V1;
            c.V0 = unchecked(c.V1 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, 1, c.V0, v1);
            }
            // The incremented count is written back first, while V1 still holds the old count;
            // that old count is the one used for the offset below.
            memory.WriteU32(c.GP + 3460, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.GP + 3460, c.V0);
            }
            v1 = c.V1;
            c.V0 = unchecked(c.V1 << 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, v1);
            }
            uint v0 = c.V0;
            v1 = c.V1;
            c.V0 = unchecked(v0 + v1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, v0, v1);
            }
            // V1 is reused for the base only after the offset has been formed from the old count.
            c.V1 = memory.ReadU32(c.GP + 3456);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.GP + 3456, c.V1);
            }
            v0 = c.V0;
            c.V0 = unchecked(c.V0 << 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 4, c.V0, v0);
            }
            v1 = c.V1;
            v0 = c.V0;
            c.V0 = unchecked(v1 + v0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 3, 2, c.V0, v1, v0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1037)]
        public static void func_800A780C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1037];
            if (slot is not null) { slot(c, m); return; }
            func_800A780C_Orig(c, m);
        }

        /// <summary>
        /// Leaf routine that steps the shared count back by one, undoing one func_800A77E4
        /// allocation as far as the counter goes. Because the subtraction is unchecked, a count of
        /// 0 becomes 0xFFFFFFFF. V0 holds the new count on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A780C_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            c.V0 = memory.ReadU32(c.GP + 3460);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.GP + 3460, c.V0);
            }
            uint sp = c.V0;
            c.V0 = unchecked(c.V0 - 1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -1, c.V0, sp);
            }
            memory.WriteU32(c.GP + 3460u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.GP + 3460u, c.V0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1038)]
        public static void func_800A7824(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1038];
            if (slot is not null) { slot(c, m); return; }
            func_800A7824_Orig(c, m);
        }

        /// <summary>
        /// Builds a frame and calls func_800A77E4 through its hook wrapper, so a hook on slot 1036
        /// also applies here. V0 from that call reaches this method's caller untouched, because the
        /// epilogue only changes RA and SP.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7824_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 0x800A7834;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A7834);
            }
            func_800A77E4(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1039)]
        public static void func_800A7844(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1039];
            if (slot is not null) { slot(c, m); return; }
            func_800A7844_Orig(c, m);
        }

        /// <summary>
        /// Same frame-and-forward shape as func_800A7824_Orig, but it calls func_800A780C, so the
        /// count is stepped back by one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7844_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 0x800A7854;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A7854);
            }
            func_800A780C(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1040)]
        public static void func_800A7864(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1040];
            if (slot is not null) { slot(c, m); return; }
            func_800A7864_Orig(c, m);
        }

        /// <summary>
        /// Another forwarding wrapper for func_800A77E4; it behaves like func_800A7824_Orig apart
        /// from the return address it records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7864_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 0x800A7874;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A7874);
            }
            func_800A77E4(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1041)]
        public static void func_800A7884(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1041];
            if (slot is not null) { slot(c, m); return; }
            func_800A7884_Orig(c, m);
        }

        /// <summary>
        /// Another forwarding wrapper for func_800A780C; it behaves like func_800A7844_Orig apart
        /// from the return address it records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7884_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            c.SP = unchecked(c.SP - 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, sp);
            }
            memory.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            }
            c.RA = 0x800A7894;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, 0x800A7894);
            }
            func_800A780C(c, m);
            c.RA = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 16, c.RA);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 24u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, sp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1042)]
        public static void func_800A78A4(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1042];
            if (slot is not null) { slot(c, m); return; }
            func_800A78A4_Orig(c, m);
        }

        /// <summary>
        /// Takes an object pointer in A0 and a flag word in A1. It stores one address into the
        /// object's first word, releases the members at offsets 40 and 44, stores a second address
        /// into the first word, and then, if bit 0 of the flags is set, passes the object itself to
        /// func_800A4910.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A78A4_Orig(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)(object)m;

            uint sp = c.SP;
            c.SP = unchecked(c.SP - 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, sp);
            }
            // S0, S1 and S2 are stored in the 32-byte frame before reuse, so the object (in S1)
            // and the flags (in S2) survive the calls below while the caller's values come back
            // unchanged.
            memory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            }
            c.S1 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 4, c.S1);
            }
            memory.WriteU32(c.SP + 24u, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            }
            c.S2 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(18, 5, c.S2);
            }
            c.V0 = unchecked(0x80050000u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            memory.WriteU32(c.SP + 28u, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            }
            memory.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // S0 gets the member pointer at offset 40; zero means there is nothing to release.
            c.S0 = memory.ReadU32(c.S1 + 40u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.S1 + 40u, c.S0);
            }
            sp = c.V0;
            c.V0 = unchecked(c.V0 + 26684u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 26684, c.V0, sp);
            }
            // Both branches store 0x80050000+26684 into the object's first word, so the calls that
            // follow see that value in place.
            if (c.S0 == 0u)
            {
                memory.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1, c.V0);
                }
            }
            else
            {
                memory.WriteU32(c.S1, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1, c.V0);
                }
                // If the member's word at offset 16 is nonzero, func_800A4930 gets that word; the
                // member itself then goes to func_800A4910 either way.
                c.A0 = memory.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 16, c.A0);
                }
                if (c.A0 != 0u)
                {
                    c.RA = 0x800A78EC;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, 0x800A78EC);
                    }
                    func_800A4930(c, m);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 0x800A78F4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, 0x800A78F4);
                }
                func_800A4910(c, m);
            }
            // The member at offset 44 is released through an indirect call; when it is zero, the
            // call is skipped.
            c.V1 = memory.ReadU32(c.S1 + 44);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1 + 44, c.V1);
            }
            // A1 is set to 3 on both paths, so the indirect call below always receives 3 in A1.
            if (c.V1 == 0u)
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            else
            {
                c.A1 = 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
                // The member's first word points to a table. The signed halfword at +8 is added to
                // the member pointer to form A0, so 0xFFF8 reads as -8 and gives member-8. The
                // word at +12 is the target, and it is reached through Dispatcher because it is
                // only known at run time.
                c.V0 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V1, c.V0);
                }
                c.A0 = (uint)(short)memory.ReadU16(c.V0 + 8u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V0 + 8u, c.A0);
                }
                c.V0 = memory.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                }
                uint v1 = c.V1;
                uint a0 = c.A0;
                c.A0 = unchecked(v1 + a0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 3, 4, c.A0, v1, a0);
                }
                c.RA = 0x800A7920;
                Dispatcher.Call(c, m, c.V0);
            }
            // After both members are handled, the object's first word is overwritten with
            // 0x80050000+26780, replacing the value stored earlier.
            c.V0 = unchecked(0x80050000u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            sp = c.V0;
            c.V0 = unchecked(c.V0 + 26780u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 26780, c.V0, sp);
            }
            memory.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1, c.V0);
            }
            uint s2 = c.S2;
            // Bit 0 of the flags alone decides whether the object itself goes to func_800A4910: a
            // flag word of 3 makes the call, and 2 or 0 skips it.
            c.V0 = c.S2 & 1u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 18, 1, c.V0, s2);
            }
            if (c.V0 != 0u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 0x800A7940;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, 0x800A7940);
                }
                func_800A4910(c, m);
            }
            // Restores RA and the saved S registers from the same slots they were written to, then
            // pops all 32 bytes.
            c.RA = memory.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            }
            c.S2 = memory.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            }
            c.S1 = memory.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = memory.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            sp = c.SP;
            c.SP = unchecked(c.SP + 32u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, sp);
            }
        }

        /// <summary>
        /// Entry point for hook slot 1043; a registered delegate runs in place of
        /// func_800A7958_Orig and returns without calling it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(1043)]
        public static void func_800A7958(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[1043];
            if (slot is not null) { slot(c, m); return; }
            func_800A7958_Orig(c, m);
        }
    }
}
