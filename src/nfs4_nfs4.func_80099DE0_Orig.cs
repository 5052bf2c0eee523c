/*
 * Recompiled guest functions that run on a shared CpuContext register file and PSMemory, reading
 * arguments from A0–A2 and leaving results in V0, as MIPS calling code expects. Most public
 * methods are hook dispatchers: they look up a delegate in __HookSlots and run it instead of the
 * matching _Orig body when one is installed, so a hook must produce the same register and memory
 * effects itself. The _Orig bodies do the guest work: one sets up a stack frame and forwards to
 * FindClosestLocationTo, one computes a table entry address, some read or clear fields at A0+80
 * and A0+84, several only return zero, and one fills two small arrays with all-ones values. Every
 * register or memory step is paired with a PgxpCpu call that runs only while Pgxp.CpuTracking is
 * on, passing MIPS register numbers and the prior value.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Forwards to FindClosestLocationTo with A0 set to the object pointer stored at GP+2108,
        /// A1 set to that pointer plus 472, and the caller's A1 moved into A2. It has no HookSlot
        /// dispatcher of its own and leaves V0 as the callee set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099DE0_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the IMemory passed in is a PSMemory; any other implementation
            // throws here.
            PSMemory ram = (PSMemory)m;
            uint funcTemp8;
            uint funcTemp10;
            uint funcTemp9;
            funcTemp10 = c.SP;
            // Reserves a 24-byte frame on the guest stack; it is released by the matching add at
            // the end, so SP is the same on exit as on entry.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, funcTemp10);
            // GP+2108 holds a pointer that GetCarBank also reads, so both methods work from the
            // same base object.
            c.A0 = ram.ReadU32(c.GP + 2108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.GP + 2108u, c.A0);
            // A1 is copied out before it is overwritten below, so the caller's second argument
            // reaches the callee as its third.
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
            // RA is saved because the next steps replace it; without the save and the reload after
            // the call, the caller's return address would be lost.
            ram.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16u, c.RA);
            funcTemp8 = c.A0;
            c.A1 = c.A0 + 472u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, 472, c.A1, funcTemp8);
            // RA is set to a fixed guest address before the call, as a jump-and-link would, so the
            // callee and anything it calls see a guest return address.
            c.RA = 2148113912u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FindClosestLocationTo__6SpeechPQ26Speech12LocationBanki(c, m);
            // Restores the caller's RA from the same frame slot it was saved to.
            c.RA = ram.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
            funcTemp9 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, funcTemp9);
        }

        /// <summary>
        /// Dispatcher for slot 866: an installed hook fully replaces the body and nothing after it
        /// runs; otherwise the _Orig version runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(866)]
        public static void GetCarBank__Q26Speech15DispatchSpeakeri(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[866];
            if (slot != null) { slot(c, m); return; }
            GetCarBank__Q26Speech15DispatchSpeakeri_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 the address base + 108 + 12 * A1, where base is the pointer at GP+2108.
        /// For A1 = 2: V1 = 4, then 6, then 24, then 132, and V0 = base + 132. Nothing is read from
        /// that address and A1 is not range-checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCarBank__Q26Speech15DispatchSpeakeri_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint funcTemp15;
            uint funcTemp16;
            uint funcTemp17;
            uint funcTemp18;
            uint funcTemp19;
            uint funcTemp20;
            uint funcTemp21;
            funcTemp18 = c.A1;
            // Multiplies by 3 as a shift plus an add, then the next shift multiplies by 4, giving
            // 12 * A1 without a multiply instruction.
            c.V1 = c.A1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, funcTemp18);
            funcTemp16 = c.V1;
            funcTemp17 = c.A1;
            c.V1 = funcTemp16 + funcTemp17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, funcTemp16, funcTemp17);
            funcTemp15 = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, funcTemp15);
            // This is the same shared pointer that func_80099DE0 passes to FindClosestLocationTo.
            c.V0 = ram.ReadU32(c.GP + 2108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 2108u, c.V0);
            funcTemp19 = c.V1;
            c.V1 = c.V1 + 108u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 108, c.V1, funcTemp19);
            funcTemp20 = c.V0;
            funcTemp21 = c.V1;
            // The uint additions wrap modulo 2^32 rather than throwing, so a large or negative A1
            // still yields an address.
            c.V0 = funcTemp20 + funcTemp21;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, funcTemp20, funcTemp21);
        }

        /// <summary>
        /// Dispatcher for slot 867, whose body clears the word that func_80099E2C reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(867)]
        public static void func_80099E24(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[867];
            if (slot != null) { slot(c, m); return; }
            func_80099E24_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E24_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            // Writes zero to offset 84 of the object in A0; a later call to func_80099E2C on the
            // same object returns 0 until something else stores there.
            ram.WriteU32(c.A0 + 84u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 84u, 0u);
        }

        /// <summary>
        /// Dispatcher for slot 868, whose body returns the word at A0+84 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(868)]
        public static void func_80099E2C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[868];
            if (slot != null) { slot(c, m); return; }
            func_80099E2C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E2C_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.A0 + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84u, c.V0);
        }

        /// <summary>
        /// Dispatcher for slot 869, whose body returns the word at A0+80 in V0, the field just
        /// below the one func_80099E24 clears.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(869)]
        public static void func_80099E38(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[869];
            if (slot != null) { slot(c, m); return; }
            func_80099E38_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E38_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            c.V0 = ram.ReadU32(c.A0 + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 80u, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(870)]
        public static void func_80099E44(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[870];
            if (slot != null) { slot(c, m); return; }
            func_80099E44_Orig(c, m);
        }

        /// <summary>
        /// Sets V0 to 0 and touches no memory; func_80099E4C, E54, E5C, E6C, E84, E8C, E94, EA4 and
        /// EAC have the same body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E44_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(871)]
        public static void func_80099E4C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[871];
            if (slot != null) { slot(c, m); return; }
            func_80099E4C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E4C_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(872)]
        public static void func_80099E54(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[872];
            if (slot != null) { slot(c, m); return; }
            func_80099E54_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E54_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(873)]
        public static void func_80099E5C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[873];
            if (slot != null) { slot(c, m); return; }
            func_80099E5C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E5C_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(874)]
        public static void func_80099E64(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[874];
            if (slot != null) { slot(c, m); return; }
            func_80099E64_Orig(c, m);
        }

        /// <summary>
        /// Has no effect on registers or memory, so V0 keeps whatever value the caller left in it;
        /// func_80099E7C, E9C and EB4 are the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E64_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(875)]
        public static void func_80099E6C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[875];
            if (slot != null) { slot(c, m); return; }
            func_80099E6C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E6C_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(876)]
        public static void func_80099E74(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[876];
            if (slot != null) { slot(c, m); return; }
            func_80099E74_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E74_Orig(CpuContext c, IMemory m)
        {
            // Returns a constant in V0 whose low 16 bits are zero, as the Lui tracking call
            // records.
            c.V0 = 65536000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(877)]
        public static void func_80099E7C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[877];
            if (slot != null) { slot(c, m); return; }
            func_80099E7C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E7C_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(878)]
        public static void func_80099E84(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[878];
            if (slot != null) { slot(c, m); return; }
            func_80099E84_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E84_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(879)]
        public static void func_80099E8C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[879];
            if (slot != null) { slot(c, m); return; }
            func_80099E8C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E8C_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(880)]
        public static void func_80099E94(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[880];
            if (slot != null) { slot(c, m); return; }
            func_80099E94_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E94_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(881)]
        public static void func_80099E9C(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[881];
            if (slot != null) { slot(c, m); return; }
            func_80099E9C_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099E9C_Orig(CpuContext c, IMemory m)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(882)]
        public static void func_80099EA4(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[882];
            if (slot != null) { slot(c, m); return; }
            func_80099EA4_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099EA4_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(883)]
        public static void func_80099EAC(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[883];
            if (slot != null) { slot(c, m); return; }
            func_80099EAC_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099EAC_Orig(CpuContext c, IMemory m)
        {
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(884)]
        public static void func_80099EB4(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[884];
            if (slot != null) { slot(c, m); return; }
            func_80099EB4_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099EB4_Orig(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Dispatcher for slot 885, whose body fills two adjacent arrays with all-ones values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(885)]
        public static void CopSpeak_RadioStaticInit__Fv(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[885];
            if (slot != null) { slot(c, m); return; }
            CopSpeak_RadioStaticInit__Fv_Orig(c, m);
        }

        /// <summary>
        /// Stores 0xFFFFFFFF into two words starting at 2148794368 - 7224 and 0xFF into two bytes
        /// starting at 2148794368 - 7216. The word block starts 8 bytes below the byte block, so
        /// the two words end exactly where the bytes begin. The result is in memory; V0 is left at
        /// 0 from the loop's last compare.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CopSpeak_RadioStaticInit__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory ram = (PSMemory)m;
            uint funcTemp6;
            uint funcTemp7;
            uint funcTemp13;
            c.V1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1);
            // All-ones value; the word stores use it whole and the byte stores use only its low
            // byte, 0xFF.
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            funcTemp6 = c.A2;
            c.A2 = c.A2 - 7216u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -7216, c.A2, funcTemp6);
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            funcTemp7 = c.A0;
            c.A0 = c.A0 - 7224u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -7224, c.A0, funcTemp7);
            // Runs twice. Pass with V1 = 0: word at A0 start, byte at A2 start, V1 becomes 1, 1 <
            // 2, so A0 moves up 4. Pass with V1 = 1: word at A0 start + 4, byte at A2 start + 1,
            // V1 becomes 2, 2 < 2 is false, so the loop exits.
            while (true)
            {
                uint funcTemp14;
                uint funcTemp15;
                uint funcTemp16;
                uint funcTemp17;
                uint funcTemp18;
                // Interrupts.Poll is called once per pass, before any of that pass's stores.
                Interrupts.Poll(c, m);
                ram.WriteU32(c.A0, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0, c.A1);
                funcTemp15 = c.V1;
                funcTemp16 = c.A2;
                // V0 is the byte address for this pass, taken from the index before it is
                // incremented, so the bytes land at offsets 0 and 1.
                c.V0 = funcTemp15 + funcTemp16;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 6, c.V0, funcTemp15, funcTemp16);
                funcTemp17 = c.V1;
                c.V1 = c.V1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, funcTemp17);
                ram.WriteU8(c.V0, (byte)c.A1);
                // A byte store is reported as an invalidation of that address rather than as a
                // tracked store, unlike the word store above.
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.A1);
                funcTemp18 = c.V1;
                // Signed compare of the new index against 2; this is the only exit test for the
                // loop.
                c.V0 = (int)(c.V1) < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, funcTemp18);
                if (c.V0 == 0u) break;
                funcTemp14 = c.A0;
                c.A0 = c.A0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, funcTemp14);
            }
            funcTemp13 = c.A0;
            // Runs once after the loop exits, leaving A0 at the word block start + 8, which is
            // also the start of the byte block.
            c.A0 = c.A0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 4, c.A0, funcTemp13);
        }

        /// <summary>
        /// Dispatcher for slot 886: an installed hook replaces CopSpeak_RadioStaticActive__Fi_Orig
        /// entirely, otherwise that body runs with the same context and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(886)]
        public static void CopSpeak_RadioStaticActive__Fi(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[886];
            if (slot != null) { slot(c, m); return; }
            CopSpeak_RadioStaticActive__Fi_Orig(c, m);
        }
    }
}
