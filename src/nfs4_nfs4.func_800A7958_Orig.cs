/*
 * These routines work on register state in a CpuContext and on memory through PSMemory, and mirror
 * each register step into Pgxp tracking when Pgxp.CpuTracking is on. Each HookSlot entry point
 * checks its __HookSlots entry first and runs a registered replacement instead of the matching
 * _Orig body. Three small _Orig bodies store a fixed address into word 0 of the object in A0 and,
 * when bit 0 of A1 is set, pass that object on to another routine. func_800A798C_Orig first
 * handles the pointers at offsets 40 and 44 of its object. Paths_StartUp__Fv_Orig fills a 50-word
 * table.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the object pointer in A0 and a flag word in A1. Only bit 0 of A1 matters: A1 = 3
        /// leaves 1, so func_800A7884 is called, while A1 = 2 leaves 0 and skips the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7958_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory.
            var b = (PSMemory)m;
            // Opens a 24-byte stack frame, and the Pgxp call records the same add against register
            // 29.
            uint n0 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n0);
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n1 = c.V0; c.V0 = c.V0 + 26780u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(26780)), c.V0, n1);
            uint n2 = c.A1; c.A1 = c.A1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 1, c.A1, n2);
            // RA is saved at SP+16 so the nested call, which overwrites RA, cannot lose this
            // routine's return address. It is restored before SP is raised back by 24.
            b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            if (c.A1 == 0u)
            {
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
            }
            else
            {
                // The store to word 0 happens before the call, so func_800A7884 sees the object
                // with the new address already in place. A0 still holds the object pointer as its
                // argument.
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
                c.RA = 2148170108u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A7884(c, m);
            }
            c.RA = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint n3 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, n3);
        }

        /// <summary>
        /// Hook slot 1044 wins whenever it is non-null, and then the _Orig body is not run at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1044)]
        public static void func_800A798C(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1044];
            if (hook != null) { hook(c, m); return; }
            func_800A798C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A798C_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Opens a 32-byte frame holding S0 at +16, S1 at +20, S2 at +24 and RA at +28. S1
            // keeps the object pointer and S2 keeps the flag word across the nested calls.
            uint n0 = c.SP; c.SP = c.SP - 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, n0);
            b.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            b.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            b.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 is loaded from the object's word at offset 40. If it is zero, only the word-0
            // store is done.
            c.S0 = b.ReadU32(c.S1 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 40u, c.S0);
            uint n1 = c.V0; c.V0 = c.V0 + 26732u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(26732)), c.V0, n1);
            if (c.S0 == 0u)
            {
                b.WriteU32(c.S1 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0u, c.V0);
            }
            else
            {
                b.WriteU32(c.S1 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0u, c.V0);
                // When the member at offset 40 is present, func_800A4930 gets the member's own
                // word at +16, but only if that word is nonzero. func_800A4910 then always gets
                // the member itself in A0.
                c.A0 = b.ReadU32(c.S0 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
                if (c.A0 != 0u)
                {
                    c.RA = 2148170196u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_800A4930(c, m);
                }
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148170204u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            // The pointer at offset 44 is called through a table. Its first word points to a
            // record whose halfword at +8 is sign-extended and added to the pointer to form A0,
            // and whose word at +12 is the target address. For example, a halfword 0xFFF8 gives A0
            // = pointer - 8.
            c.V1 = b.ReadU32(c.S1 + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 44u, c.V1);
            if (c.V1 == 0u)
            {
                c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V0 = b.ReadU32(c.V1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0u, c.V0);
                c.A0 = unchecked((uint)((short)b.ReadU16(c.V0 + 8u))); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8u, c.A0);
                c.V0 = b.ReadU32(c.V0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12u, c.V0);
                uint n2 = c.V1; uint n3 = c.A0; c.A0 = n2 + n3; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, n2, n3);
                // The target address comes from memory, so the call goes through Dispatcher.Call
                // rather than a direct method call. A1 = 3 is passed along.
                c.RA = 2148170248u; Dispatcher.Call(c, m, c.V0);
            }
            // Word 0 is overwritten a second time, now with the same address that
            // func_800A7958_Orig and func_800A7A40_Orig store.
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n4 = c.V0; c.V0 = c.V0 + 26780u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(26780)), c.V0, n4);
            b.WriteU32(c.S1 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0u, c.V0);
            // Bit 0 of the flag word saved in S2 decides whether the object itself is passed to
            // func_800A4910.
            uint n5 = c.S2; c.V0 = c.S2 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, 1, c.V0, n5);
            if (c.V0 != 0u)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148170280u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            // Restores RA and the three saved registers from the frame, in the reverse of the
            // layout above, then releases the 32 bytes.
            c.RA = b.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = b.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = b.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint n6 = c.SP; c.SP = c.SP + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, n6);
        }

        /// <summary>
        /// Hook slot 1045; the body below follows the same pattern as func_800A7958_Orig, but its
        /// call on bit 0 goes to func_800A7844.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1045)]
        public static void func_800A7A40(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1045];
            if (hook != null) { hook(c, m); return; }
            func_800A7A40_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7A40_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint n0 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n0);
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n1 = c.V0; c.V0 = c.V0 + 26780u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(26780)), c.V0, n1);
            uint n2 = c.A1; c.A1 = c.A1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 1, c.A1, n2);
            b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            if (c.A1 == 0u)
            {
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
            }
            else
            {
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
                c.RA = 2148170340u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A7844(c, m);
            }
            c.RA = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint n3 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, n3);
        }

        /// <summary>
        /// Hook slot 1046; its body passes the object to func_800A4910 when bit 0 of A1 is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1046)]
        public static void func_800A7A74(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1046];
            if (hook != null) { hook(c, m); return; }
            func_800A7A74_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800A7A74_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint n0 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n0);
            c.V0 = 2147811328u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n1 = c.V0; c.V0 = c.V0 + 26780u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(26780)), c.V0, n1);
            uint n2 = c.A1; c.A1 = c.A1 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, 1, c.A1, n2);
            b.WriteU32(c.SP + 16u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            if (c.A1 == 0u)
            {
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
            }
            else
            {
                b.WriteU32(c.A0 + 0u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0u, c.V0);
                c.RA = 2148170392u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800A4910(c, m);
            }
            c.RA = b.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            uint n3 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, n3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1047)]
        public static void Paths_StartUp__Fv(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1047];
            if (hook != null) { hook(c, m); return; }
            Paths_StartUp__Fv_Orig(c, m);
        }

        /// <summary>
        /// Makes no calls, so RA is not saved. The 24-byte frame is opened and closed without any
        /// store into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Paths_StartUp__Fv_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint n0 = c.SP; c.SP = c.SP - 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, n0);
            // A0 holds the fill value, and V0 starts at table base + 196, which is the last of 50
            // words.
            c.A0 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint n1 = c.A0; c.A0 = c.A0 - 6716u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-6716)), c.A0, n1);
            c.V1 = 49u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n2 = c.V0; c.V0 = c.V0 + 30496u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(30496)), c.V0, n2);
            uint n3 = c.V0; c.V0 = c.V0 + 196u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(196)), c.V0, n3);
            // The store runs before V1 is counted down, so V1 = 49..0 gives 50 stores. V0 walks
            // down by 4 from base+196 to base+0, and Interrupts.Poll runs once per pass.
            while (true)
            {
                Interrupts.Poll(c, m);
                b.WriteU32(c.V0 + 0u, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 + 0u, c.A0);
                uint n4 = c.V1; c.V1 = c.V1 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-1)), c.V1, n4);
                // The signed test ends the loop when V1 falls from 0 to -1, which is why the count
                // starts at 49 and not at 50.
                if (unchecked((int)(c.V1)) < 0) break;
                uint n5 = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, n5);
            }
            uint n6 = c.V0; c.V0 = c.V0 - 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4)), c.V0, n6);
            // V0 is reloaded with the table base, so the last decrement has no effect on what
            // follows.
            c.V0 = 2148597760u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint n7 = c.V0; c.V0 = c.V0 + 30496u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(30496)), c.V0, n7);
            c.V1 = 2148794368u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // This value is 4 greater than the fill value, and it replaces entries 32 (+128) and
            // 36 (+144) of the table.
            uint n8 = c.V1; c.V1 = c.V1 - 6712u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-6712)), c.V1, n8);
            b.WriteU32(c.V0 + 144u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 144u, c.V1);
            b.WriteU32(c.V0 + 128u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 128u, c.V1);
            uint n9 = c.SP; c.SP = c.SP + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(24)), c.SP, n9);
        }

        /// <summary>
        /// Hook slot 1048; with no hook set, the call goes on to PauseMenu_FullText__FPcsss_Orig
        /// with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1048)]
        public static void PauseMenu_FullText__FPcsss(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1048];
            if (hook != null) { hook(c, m); return; }
            PauseMenu_FullText__FPcsss_Orig(c, m);
        }
    }
}
