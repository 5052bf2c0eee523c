/*
 * Keeps a table of 32-bit words starting at 0x80110000 minus 3056 (called base below), indexed by
 * small integers. Anim_Handle claims the first zero slot among indices 0 to 31, fills it from a
 * call to __10AnimScripti and returns the index. Anim_FreeHandle runs two release calls on a
 * slot's word and zeroes the slot. Anim_GetAnim reads a slot, and Anim_DeInitSystem zeroes 32
 * words of the same area. Anim_GetLastRotPos is separate: it copies the last entry of an
 * instance's array out and passes part of it to Quatern_QuatToMat. All of them use MIPS
 * conventions on CpuContext: arguments arrive in A0 to A3, the result returns in V0, and S
 * registers and RA are saved in a stack frame.
 */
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
        /// Takes no arguments and its V0 result is only a leftover address; the PGXP calls mirror
        /// each step using MIPS register numbers (2 is V0, 3 is V1) when CpuTracking is on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Anim_DeInitSystem__Fv_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The first loop runs V1 from 8 down to -1 without touching memory and polls
            // interrupts on each pass. V1 ends at -2 and is overwritten below, so the polls are
            // its only effect.
            c.V1 = 9;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            uint __u0 = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __u0);

            while (true)
            {
                Interrupts.Poll(c, m);
                if ((int)c.V1 < 0)
                    break;
                uint __u1 = c.V1;
                c.V1 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __u1);
            }
            uint __u2 = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __u2);

            // V1 counts the stores (31 down to -1). V0 starts at base+252, because -2928 + 124 =
            // -2804, which is 252 bytes above -3056.
            c.V1 = 31;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __u3 = c.V0;
            c.V0 = c.V0 - 2928;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2928, c.V0, __u3);

            uint __u4 = c.V0;
            c.V0 = c.V0 + 124;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 124, c.V0, __u4);

            // Each pass stores zero and then steps back 4 bytes, except on the last pass. The 32
            // writes therefore cover base+252 down to base+128, the 32 words just past the slots
            // that Anim_Handle scans.
            while (true)
            {
                Interrupts.Poll(c, m);
                ps.WriteU32(c.V0, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
                uint __u5 = c.V1;
                c.V1 = c.V1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __u5);

                if ((int)c.V1 < 0)
                    break;
                uint __u6 = c.V0;
                c.V0 = c.V0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __u6);
            }
            // Leaves V0 at base+124, one word below the last word cleared.
            uint __u7 = c.V0;
            c.V0 = c.V0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, __u7);
        }

        /// <summary>
        /// Hook slot 460: a delegate registered there fully replaces the _Orig body, which runs
        /// only when the slot is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(460)]
        public static void Anim_Handle__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[460];
            if (hook != null) { hook(c, m); return; }
            Anim_Handle__Fi_Orig(c, m);
        }

        /// <summary>
        /// Scans for a free slot, builds the slot's value through two calls, stores it, and returns
        /// the slot index in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Anim_Handle__Fi_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // The 32-byte frame keeps the caller's S0, S1, S2 and RA. These registers hold values
            // that must outlast the two calls and be restored on return.
            uint __u8 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __u8);

            ps.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
            // S2 keeps the caller's A0 so it can go to __10AnimScripti as A1. S0 starts the slot
            // index at 0.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);

            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);

            uint __u9 = c.V0;
            // S1 keeps the table base for the final store, and V1 is the scan cursor.
            c.S1 = c.V0 - 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -3056, c.S1, __u9);
            c.V1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 17, c.V1);
            ps.WriteU32(c.SP + 28, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);

            // Stops at the first zero word. Example: slots 0 and 1 are nonzero and slot 2 is zero,
            // so it reads base, base+4 and base+8 and exits with S0 = 2. If none of the 32 words
            // is zero, the slti test ends the scan with S0 = 32.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                if (c.V0 == 0)
                    break;
                uint __u10 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, __u10);

                uint __u11 = c.S0;
                c.V0 = (uint)((int)c.S0 < 32 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 32, c.V0, __u11);
                if (c.V0 == 0)
                {
                    uint __u13 = c.V1;
                    c.V1 = c.V1 + 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, __u13);
                    break;
                }

                uint __u12 = c.V1;
                c.V1 = c.V1 + 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, __u12);
            }

            // func_800A48C0 receives A0 = 20. Each RA constant is the return address the emulated
            // call would see, so it is set before every call.
            c.A0 = 20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

            c.RA = 2147960344;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800A48C0(c, m);

            // The V0 from func_800A48C0 becomes A0, and the saved original argument becomes A1.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);

            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

            c.RA = 2147960356;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __10AnimScripti(c, m);

            uint __u14 = c.S0;
            // The slot address is rebuilt from S0 and S1, which survive the calls; for example, S0
            // = 2 gives base+8. The word stored is the V0 left by __10AnimScripti.
            c.V1 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 2, c.V1, __u14);
            uint __u15 = c.V1;
            uint __u16 = c.S1;
            c.V1 = __u15 + __u16;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, __u15, __u16);

            ps.WriteU32(c.V1, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);

            // Returns the index, not the stored word.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);

            c.RA = ps.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

            uint __u17 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __u17);
        }

        /// <summary>
        /// Hook slot 461: a registered delegate replaces the _Orig body entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(461)]
        public static void Anim_FreeHandle__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[461];
            if (hook != null) { hook(c, m); return; }
            Anim_FreeHandle__Fi_Orig(c, m);
        }

        /// <summary>
        /// Frees slot A0 and always returns 0 in V0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Anim_FreeHandle__Fi_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __u18 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __u18);

            ps.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            // S1 keeps the index across the calls; for example, index 3 addresses base+12. S0
            // receives the slot's word.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);

            c.V1 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __u19 = c.V1;
            c.V1 = c.V1 - 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -3056, c.V1, __u19);
            uint __u20 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, __u20);

            uint __u21 = c.V0;
            uint __u22 = c.V1;
            c.V0 = __u21 + __u22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __u21, __u22);

            ps.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);

            ps.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V0, c.S0);

            // Both branches load the same upper half into V1. The nonzero branch reloads it after
            // the calls because they may change V1.
            if (c.S0 == 0)
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The word at offset 16 of the slot's value goes to func_800A4930, but only when
                // it is nonzero. func_800A4910 then always receives the slot's value itself.
                c.A0 = ps.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16, c.A0);

                if (c.A0 != 0)
                {
                    c.RA = 2147960472;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800A4930(c, m);
                }
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                c.RA = 2147960480;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);

                c.V1 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The slot address is recomputed from S1 because the calls may overwrite V0. The slot
            // is zeroed even if it was already zero.
            uint __u23 = c.V1;
            c.V1 = c.V1 - 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -3056, c.V1, __u23);
            uint __u24 = c.S1;
            c.V0 = c.S1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, __u24);

            uint __u25 = c.V0;
            uint __u26 = c.V1;
            c.V0 = __u25 + __u26;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __u25, __u26);
            ps.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);

            c.RA = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = ps.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = ps.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);

            c.V0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);

            uint __u27 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __u27);
        }

        /// <summary>
        /// Hook slot 462: a registered delegate replaces the _Orig body entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(462)]
        public static void Anim_GetAnim__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[462];
            if (hook != null) { hook(c, m); return; }
            Anim_GetAnim__Fi_Orig(c, m);
        }

        /// <summary>
        /// A leaf with no frame: V0 is the word at base + A0*4, and A0 is left holding that slot
        /// address. For example, A0 = 5 reads base+20.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Anim_GetAnim__Fi_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __u39 = c.V0;
            c.V0 = c.V0 - 3056;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3056, c.V0, __u39);
            uint __u40 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __u40);
            uint __u41 = c.A0;
            uint __u42 = c.V0;
            c.A0 = __u41 + __u42;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __u41, __u42);
            c.V0 = ps.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
        }

        /// <summary>
        /// Hook slot 463: a registered delegate replaces the _Orig body entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(463)]
        public static void Anim_GetLastRotPos__FP15Trk_AnimateInstP8coorddefP10matrixtdef(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[463];
            if (hook != null) { hook(c, m); return; }
            Anim_GetLastRotPos__FP15Trk_AnimateInstP8coorddefP10matrixtdef_Orig(c, m);
        }

        /// <summary>
        /// Takes the instance in A0, a 12-byte output buffer in A1 and the matrix passed on in A2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Anim_GetLastRotPos__FP15Trk_AnimateInstP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            uint __u28 = c.SP;
            c.SP = c.SP - 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, __u28);

            ps.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            // A signed 16-bit count sits at offset 8, and 20-byte entries start at offset 12.
            c.V1 = (uint)(short)ps.ReadU16(c.A0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 8, c.V1);

            uint __u29 = c.A0;
            c.A0 = c.A0 + 12;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 12, c.A0, __u29);

            // The last entry's offset is (count-1)*20, computed as ((n*4)+n)*4. For example, a
            // count of 3 gives 40, so the entry is at A0+12+40; a count of 0 gives -20.
            uint __u30 = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, __u30);
            uint __u31 = c.V1;
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __u31);
            uint __u32 = c.V0;
            uint __u33 = c.V1;
            c.V0 = __u32 + __u33;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __u32, __u33);
            uint __u34 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __u34);
            uint __u35 = c.V0;
            uint __u36 = c.A0;
            c.V0 = __u35 + __u36;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __u35, __u36);

            uint __u37 = c.SP;
            // A0 will point at the stack copy when Quatern_QuatToMat runs.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __u37);

            // The left/right pairs load the words at entry+12 and entry+16 without assuming
            // alignment and store them the same way at SP+16 to SP+23. This gives the call an
            // 8-byte copy inside this frame.
            c.A3 = ps.ReadWordLeft(c.A3, c.V0 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

            c.A3 = ps.ReadWordRight(c.A3, c.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);

            c.T0 = ps.ReadWordLeft(c.T0, c.V0 + 19);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

            c.T0 = ps.ReadWordRight(c.T0, c.V0 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

            ps.WriteWordLeft(c.SP + 19, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.A3);

            ps.WriteWordRight(c.SP + 16, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.A3);

            ps.WriteWordLeft(c.SP + 23, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T0);

            ps.WriteWordRight(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T0);

            // The entry's first 12 bytes are copied word by word into the caller's A1 buffer
            // before the call.
            c.A3 = ps.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);

            c.T0 = ps.ReadU32(c.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 4, c.T0);

            c.T1 = ps.ReadU32(c.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 8, c.T1);

            ps.WriteU32(c.A1, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A1, c.A3);

            ps.WriteU32(c.A1 + 4, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1 + 4, c.T0);

            ps.WriteU32(c.A1 + 8, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 8, c.T1);

            // A1 now takes the caller's third argument, while A0 still points at the stack copy.
            c.A1 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
            c.RA = 2147960656;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Quatern_QuatToMat__FP5tQuatP10matrixtdef(c, m);

            // Only RA was saved, so only RA is restored before the frame is popped.
            c.RA = ps.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            uint __u38 = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, __u38);
        }
    }
}
