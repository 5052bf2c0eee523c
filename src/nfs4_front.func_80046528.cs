/*
 * Runs a group of MIPS-style routines for an audio screen object against a shared CpuContext
 * register file and PSMemory. Arguments arrive in A0–A3 and in stack slots, results leave in V0,
 * and object fields are byte offsets from the this pointer passed in A0. The constructor builds
 * the base screen and then clears its own fields. Initialize attaches a sliding menu, runs the
 * base Initialize and seeds fields 102, 104, 108 and 120. Cleanup uses fields 104 and 108 to stop
 * a sound, copies settings from a global block into audio globals, runs the base Cleanup, and then
 * repeats the audio system task until a flag clears. Each public entry checks its hook slot first,
 * and every register or memory step is mirrored to PgxpCpu when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using static Recompiled.nfs4_nfs4;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(765)]
        public static void func_80046528(CpuContext c, IMemory m)
        {
            // A non-null delegate in slot 765 fully replaces the body. The _Orig method is then
            // not called, so a hook that wants the default behaviour has to call
            // func_80046528_Orig itself.
            var hook = __HookSlots[765];
            if (hook != null) { hook(c, m); return; }
            func_80046528_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80046528_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // No frame is built, so SP+16 is the caller's fifth-argument slot under the MIPS o32
            // convention. The pointer read from it is the only output not passed in a register.
            c.V0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            mem.WriteU16(c.A2, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2, 0);
            // V0 holds the pointer just loaded, so this zeroes the word that the fifth argument
            // points to, not a register.
            mem.WriteU32(c.V0, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0);
            c.V0 = 52;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A1, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1, c.V0);
            // The lui/addiu pair gives 0x80010000 plus the sign-extended 8444 (0x20FC), which is
            // 0x800120FC, and stores it at A3. With an immediate of 0x8000 or above, the add would
            // instead lower the upper half.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __tmp = c.V0; c.V0 = (uint)((int)c.V0 + (short)8444);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8444, c.V0, __tmp);
            mem.WriteU32(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3, c.V0);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(766)]
        public static void __12tScreenAudio(CpuContext c, IMemory m)
        {
            // Same dispatch as slot 765: a hook set in slot 766 runs instead of the constructor
            // body.
            var hook = __HookSlots[766];
            if (hook != null) { hook(c, m); return; }
            __12tScreenAudio_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __12tScreenAudio_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 24-byte frame keeps S0 at SP+16 and RA at SP+20, and the epilogue restores both.
            // S0 carries this across the base-constructor call, where A0 is not preserved.
            var __tmp = c.SP; c.SP = (uint)((int)c.SP + (short)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __tmp);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is loaded with the guest return address (0x80046560) before the call, as a MIPS
            // jal would, so the callee sees the value it expects in RA.
            c.RA = 2147771744;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __7tScreen(c, m);
            // V0 is set to the object pointer and stays unchanged through the epilogue, so the
            // constructor returns this in V0.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
            // 0x80010000 + 8456 = 0x80012108 is written to offset 96. Because the write comes
            // after __7tScreen, it replaces any value the base constructor left there.
            c.V1 = 2147549184;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var __tmp2 = c.V1; c.V1 = (uint)((int)c.V1 + (short)8456);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)8456, c.V1, __tmp2);
            mem.WriteU32((uint)((int)c.V0 + 96), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)((int)c.V0 + 96), c.V1);
            // Clears this object's own fields: the halfword at 116, the byte at 114 and the word
            // at 120. Offsets 102, 104, 108 and 112 are left for Initialize to set.
            mem.WriteU16((uint)((int)c.V0 + 116), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)((int)c.V0 + 116), 0);
            mem.WriteU8((uint)((int)c.V0 + 114), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.V0 + 114), 0);
            mem.WriteU32((uint)((int)c.V0 + 120), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.V0 + 120), 0);
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var __tmp3 = c.SP; c.SP = (uint)((int)c.SP + (short)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp3);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(767)]
        public static void Initialize__12tScreenAudio(CpuContext c, IMemory m)
        {
            // A hook in slot 767 replaces the whole Initialize body.
            var hook = __HookSlots[767];
            if (hook != null) { hook(c, m); return; }
            Initialize__12tScreenAudio_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Initialize__12tScreenAudio_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            var __tmp = c.SP; c.SP = (uint)((int)c.SP + (short)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __tmp);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // The word at 0x80050000 + 7904 = 0x80051EE0 is a pointer. The menu call gets that
            // pointer plus 10000 in A0, 1 in A1, and that pointer plus 10072 in A2.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A2 = mem.ReadU32(c.V0 + 7904);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 7904, c.A2);
            // This is -1 as a 32-bit value. Only its low 16 bits (0xFFFF) are stored, so the
            // signed halfword at 112 reads back as -1.
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // RA is saved after the loads but still before the first call, which is the only
            // ordering the frame needs.
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
            mem.WriteU16(c.S0 + 112, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 112, c.V0);
            // Both adds read A2 before it is overwritten. If the two lines were swapped, A0 would
            // get base+10072+10000, that is base+20072.
            var __tmp2 = c.A2; c.A0 = (uint)((int)c.A2 + (short)10000);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, (short)10000, c.A0, __tmp2);
            var __tmp3 = c.A2; c.A2 = (uint)((int)c.A2 + (short)10072);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)10072, c.A2, __tmp3);
            c.RA = 2147771836;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The menu is attached before the base Initialize runs. S0 keeps this across both
            // calls.
            SetMenu__20tMenuItemSlidingMenubP14tInsideBoxMenu(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2147771844;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Initialize__7tScreen(c, m);
            // 0x80110000 + 23550 = 0x80115BFE, which is byte 838 of the block at 0x801158B8 that
            // Cleanup reads bytes 833–837 from. This byte is copied into offset 102.
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8(c.V0 + 23550);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Zeroes the halfword at 104 and the word at 108, which Cleanup uses as a flag and as
            // the SNDstop argument. Right after Initialize, Cleanup therefore skips SNDstop until
            // something sets 104.
            mem.WriteU16(c.S0 + 104, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 104, 0);
            mem.WriteU32(c.S0 + 108, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 108, 0);
            mem.WriteU32(c.S0 + 120, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 120, 0);
            mem.WriteU8(c.S0 + 102, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 102, c.V0);
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var __tmp4 = c.SP; c.SP = (uint)((int)c.SP + (short)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp4);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(768)]
        public static void Cleanup__12tScreenAudio(CpuContext c, IMemory m)
        {
            // A hook in slot 768 replaces the whole Cleanup body, including the final wait loop.
            var hook = __HookSlots[768];
            if (hook != null) { hook(c, m); return; }
            Cleanup__12tScreenAudio_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Cleanup__12tScreenAudio_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // The 32-byte frame saves S0 at 16, S1 at 20 and RA at 24. S1 holds this across every
            // call, and S0 holds global addresses.
            var __tmp = c.SP; c.SP = (uint)((int)c.SP + (short)-32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, __tmp);
            mem.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // The halfword at 104 is read as signed, so any nonzero value, negatives included,
            // sends the word at 108 to SNDstop and then clears 104. A second Cleanup then skips
            // the stop.
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 104, c.V0);
            if (c.V0 == 0)
            {
                // Both branches load the same upper half into S0. The offset 22712 is added once,
                // after the branches join.
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            }
            else
            {
                c.S0 = 2148597760;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.A0 = mem.ReadU32(c.S1 + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 108, c.A0);
                c.RA = 2147771932;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                SNDstop(c, m);
                mem.WriteU16(c.S1 + 104, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 104, 0);
            }
            // S0 becomes 0x80110000 + 22712 = 0x801158B8, the base of the block whose bytes
            // 833–837 are read below.
            var __tmp18 = c.S0; c.S0 = (uint)((int)c.S0 + (short)22712);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)22712, c.S0, __tmp18);
            c.V0 = mem.ReadU8(c.S0 + 833);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The shift/add/subtract chain computes (35 * v) >> 6: v<<3 = 8v, +v = 9v, <<2 = 36v,
            // -v = 35v. For v = 128 this gives 4480 >> 6 = 70, and for the byte maximum 255 it
            // gives 8925 >> 6 = 139, so the argument stays in 0..139.
            var __tmp2 = c.V0; c.A0 = (uint)((int)c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, __tmp2);
            var __tmp3 = (uint)((int)c.A0); var __tmp4 = c.V0; c.A0 = (uint)((int)(uint)((int)c.A0 + (int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __tmp3, __tmp4);
            var __tmp5 = c.A0; c.A0 = (uint)((int)c.A0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __tmp5);
            var __tmp6 = (uint)((int)c.A0); var __tmp7 = c.V0; c.A0 = (uint)((int)(uint)((int)c.A0 - (int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __tmp6, __tmp7);
            var __tmp8 = c.A0; c.A0 = (uint)((int)c.A0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, __tmp8);
            c.RA = 2147771972;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioMus_Volume__Fi(c, m);
            // The byte is read again and the scale repeated because A0 and V0 are not preserved
            // across AudioMus_Volume__Fi. The raw byte is also kept in V1 for the first global
            // store.
            c.V0 = mem.ReadU8(c.S0 + 833);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var __tmp9 = c.V0; c.A0 = (uint)((int)c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 3, c.A0, __tmp9);
            var __tmp10 = (uint)((int)c.A0); var __tmp11 = c.V0; c.A0 = (uint)((int)(uint)((int)c.A0 + (int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __tmp10, __tmp11);
            var __tmp12 = c.A0; c.A0 = (uint)((int)c.A0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, __tmp12);
            var __tmp13 = (uint)((int)c.A0); var __tmp14 = c.V0; c.A0 = (uint)((int)(uint)((int)c.A0 - (int)c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __tmp13, __tmp14);
            var __tmp15 = c.A0; c.A0 = (uint)((int)c.A0 >> 6);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 6, c.A0, __tmp15);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            // 0x80140000 - 9916 = 0x8013D944. Bytes 833–837 are widened to words at -9916, -9912,
            // -9904, -9908 and -9900 in that order, so byte 835 lands at -9904 and byte 836 at
            // -9908.
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 9916, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9916, c.V1);
            c.V1 = mem.ReadU8(c.S0 + 834);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 9912, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9912, c.V1);
            c.V1 = mem.ReadU8(c.S0 + 835);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 9904, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9904, c.V1);
            c.V1 = mem.ReadU8(c.S0 + 836);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 9908, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9908, c.V1);
            c.V1 = mem.ReadU8(c.S0 + 837);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148794368;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.V0 - 9900, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 9900, c.V1);
            // A0 still holds the scaled value from the second computation, because the stores
            // above touch only V0 and V1. AudioMus_Volume__Fi is therefore called with it again.
            c.RA = 2147772064;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AudioMus_Volume__Fi(c, m);
            // The base Cleanup runs only after the audio globals are written, with this restored
            // into A0 from S1.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2147772072;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Cleanup__7tScreen(c, m);
            // S0 = 0x80050000 + 6608 = 0x800519D0. The signed halfword at +16 from it is the flag
            // polled below.
            c.V0 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var __tmp16 = c.V0; c.S0 = (uint)((int)c.V0 + (short)6608);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)6608, c.S0, __tmp16);
            // While that halfword is nonzero, FeAudio_systemtask__Fi(0) runs. Interrupts.Poll on
            // each pass lets interrupt handlers run and change memory between checks. If the flag
            // never reaches zero, the loop does not end.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16, c.V0);
                if (c.V0 == 0) break;
                c.A0 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.RA = 2147772104;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                FeAudio_systemtask__Fi(c, m);
            }
            // The epilogue restores RA, S1 and S0 from the slots used in the prologue and releases
            // the 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
            var __tmp17 = c.SP; c.SP = (uint)((int)c.SP + (short)32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __tmp17);
        }

        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(769)]
        public static void ___12tScreenAudio(CpuContext c, IMemory m)
        {
            // A hook in slot 769 replaces the destructor body.
            var hook = __HookSlots[769];
            if (hook != null) { hook(c, m); return; }
            ___12tScreenAudio_Orig(c, m);
        }
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ___12tScreenAudio_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Only RA is saved, because ___7tScreen receives the caller's A0 unchanged as this and
            // no callee-saved register is used here.
            var __tmp = c.SP; c.SP = (uint)((int)c.SP + (short)-24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, __tmp);
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
            c.RA = 2147772148;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            ___7tScreen(c, m);
            c.RA = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
            var __tmp2 = c.SP; c.SP = (uint)((int)c.SP + (short)24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, __tmp2);
        }
    }
}
