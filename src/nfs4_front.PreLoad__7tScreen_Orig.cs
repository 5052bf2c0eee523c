/*
 * Emulates a screen object's preload step and its transition counter, working on CPU registers
 * held in a CpuContext and on guest memory. A0 carries the object's address. PreLoad makes a
 * virtual call through a table at +96 to fill four stack slots. It then passes those values to
 * InitializeShapes, AsyncLoadPermanentShapeFile and AsyncLoadSwapShapeFile, in that order.
 * TransitionOn or TransitionOff seeds the fields at +80 to +92, UpdateTransition then steps them
 * once per call, and TransitionIsFinished reads the result. When Pgxp.CpuTracking is on, each
 * register or memory step is also reported to PgxpCpu using MIPS register numbers.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Builds a 48-byte guest stack frame, fetches shape setup values through a virtual call,
        /// and hands them to the shape initializers and loaders; S0 keeps the object address for
        /// the whole body because A0 is overwritten by each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreLoad__7tScreen_Orig(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if the memory passed in is not a
            // PSMemory.
            PSMemory mem = (PSMemory)m;
            // The pre-decrement SP is captured so PgxpCpu.Addi receives both the source and the
            // result value; every sN local below follows the same pattern.
            uint s = c.SP;
            c.SP -= 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, s);
            // S0 is callee-saved, so its caller's value is parked at SP+40 and restored before
            // returning.
            mem.WriteU32(c.SP + 40, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 40, c.S0);
            c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint s0 = c.SP;
            // A1 and A2 point at halfword slots SP+24 and SP+26, and A3 points at word slot SP+28;
            // the callee writes into these slots.
            c.A1 = c.SP + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, s0);
            uint s1 = c.SP;
            c.A2 = c.SP + 26; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)26, c.A2, s1);
            mem.WriteU32(c.SP + 44, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
            // V1 is the table pointer stored at object+96. The entry read below holds a signed
            // halfword offset at +8 and a code address at +12.
            c.V1 = (uint)(mem.ReadU32(c.S0 + 96)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
            uint s2 = c.SP;
            c.V0 = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)32, c.V0, s2);
            c.A0 = (uint)(short)(mem.ReadU16(c.V1 + 8)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 8, c.A0);
            uint s3 = c.SP;
            c.A3 = c.SP + 28; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)28, c.A3, s3);
            // A fifth argument goes on the stack at SP+16, after the 16 bytes reserved for the
            // four register arguments, so the callee also receives the word slot at SP+32.
            mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.V0 = (uint)(mem.ReadU32(c.V1 + 12)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 12, c.V0);
            uint s4 = c.S0;
            uint s5 = c.A0;
            // The object address is adjusted by the entry's signed offset before the call. For
            // example, object 0x80100000 with offset 4 gives A0 = 0x80100004.
            c.A0 = s4 + s5; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, s4, s5);
            // RA is set to the guest return address before Dispatcher.Call jumps to the address in
            // V0.
            c.RA = 0x800267DC;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // The first InitializeShapes call gets the object in A0, the object's own address as
            // A1, and the halfword from SP+24 as A2.
            c.A2 = (uint)(short)(mem.ReadU16(c.SP + 24)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 24, c.A2);
            c.A1 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x800267EC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InitializeShapes__7tScreenR17tShapeInformationUi(c, m);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = (uint)(short)(mem.ReadU16(c.SP + 26)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 26, c.A2);
            uint s6 = c.S0;
            // The second InitializeShapes call targets object+40 and uses the halfword from SP+26.
            c.A1 = c.S0 + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)40, c.A1, s6);
            c.RA = 0x800267FC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            InitializeShapes__7tScreenR17tShapeInformationUi(c, m);
            // The permanent shape load, which takes the word from SP+28, runs before the swap
            // load, which takes the word from SP+32.
            c.A1 = (uint)(mem.ReadU32(c.SP + 28)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 28, c.A1);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80026808; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadPermanentShapeFile__7tScreenPc(c, m);
            c.A1 = (uint)(mem.ReadU32(c.SP + 32)); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 32, c.A1);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80026814; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            AsyncLoadSwapShapeFile__7tScreenPc(c, m);
            // RA, S0 and SP are restored last, so the caller sees its registers and stack as they
            // were.
            c.RA = (uint)(mem.ReadU32(c.SP + 44)); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
            c.S0 = (uint)(mem.ReadU32(c.SP + 40)); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40, c.S0);
            uint s7 = c.SP;
            c.SP += 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, s7);
            return;
        }

        /// <summary>
        /// When a handler is installed in slot 402, it runs instead of the _Orig body; the body
        /// runs only when the slot is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(402)]
        public static void TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[402];
            if (slot != null) { slot(c, m); return; }
            TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu_Orig(c, m);
        }

        /// <summary>
        /// Starts an outgoing transition: progress +88 = 0, direction flag +84 = 1, clamped value
        /// +92 = 0, and +80 is copied from a global word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOff__7tScreen22tScreen_TransitionTypeP5tMenu_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // 0x80140000 - 4212 addresses the global word at 0x8013EF8C.
            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)(mem.ReadU32(c.V0 - 4212)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A0 + 92, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 92, 0);
            mem.WriteU32(c.A0 + 88, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 88, 0);
            mem.WriteU32(c.A0 + 84, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 84, c.V0);
            mem.WriteU32(c.A0 + 80, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 80, c.V1);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(403)]
        public static void TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[403];
            if (slot != null) { slot(c, m); return; }
            TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu_Orig(c, m);
        }

        /// <summary>
        /// Starts an incoming transition: progress +88 and clamped value +92 both start at 128,
        /// direction +84 = 0, and +80 gets the same global word as TransitionOff.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionOn__7tScreen22tScreen_TransitionTypeP5tMenu_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.A0 + 92, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 92, c.V0);
            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = (uint)(mem.ReadU32(c.V0 - 4212)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 4212, c.V1);
            c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(c.A0 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88, c.V0);
            mem.WriteU32(c.A0 + 84, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 84, 0);
            mem.WriteU32(c.A0 + 80, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 80, c.V1);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(404)]
        public static void UpdateTransition__7tScreen(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[404];
            if (slot != null) { slot(c, m); return; }
            UpdateTransition__7tScreen_Orig(c, m);
        }

        /// <summary>
        /// Advances progress +88 by 12 per call, rising when +84 is nonzero and falling when it is
        /// zero. It clamps +88 to the range -50..150 and mirrors it into halfword +92 clamped to
        /// 0..128.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTransition__7tScreen_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = (uint)(mem.ReadU32(c.A0 + 84)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 84, c.V0);
            c.V1 = (uint)(mem.ReadU32(c.A0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88, c.V1);
            // In the else branch the first add is overwritten by the subtract, so the net step is
            // -12.
            if (c.V0 != 0)
            {
                uint s = c.V1;
                c.V0 = c.V1 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)12, c.V0, s);
            }
            else
            {
                uint s0 = c.V1;
                c.V0 = c.V1 + 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)12, c.V0, s0);
                uint s1 = c.V1;
                c.V0 = c.V1 - 12; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)-12, c.V0, s1);
            }
            mem.WriteU32(c.A0 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 88, c.V0);
            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint s2 = c.V1;
            // Values below -50 are replaced with -50; 0xFFFFFFCE is -50 in two's complement. The
            // test against 151 is then repeated on the clamped value.
            c.V0 = ((int)c.V1 < -50) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-50, c.V0, s2);
            if (c.V0 == 0)
            {
                uint s3 = c.V1;
                c.V0 = ((int)c.V1 < 151) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)151, c.V0, s3);
            }
            else
            {
                uint s4 = c.V1;
                c.V0 = ((int)c.V1 < 151) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)151, c.V0, s4);
                c.V1 = 0xFFFFFFCE; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint s5 = c.V1;
                c.V0 = ((int)c.V1 < 151) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)151, c.V0, s5);
            }
            // Values of 151 or more become 150. From 0 going up, progress runs 12, 24, …, 144,
            // then 156 is clamped to 150.
            if (c.V0 == 0)
            {
                c.V1 = 150; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            }
            mem.WriteU32(c.A0 + 88, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88, c.V1);
            // The halfword read back from +88 is raw, and the shift pair below sign-extends it so
            // that values such as -4 compare as negative.
            c.V0 = (uint)(mem.ReadU16(c.A0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 88, c.V0);
            mem.WriteU16(c.A0 + 92, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 92, c.V0);
            uint s6 = c.V0;
            c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, s6);
            uint s7 = c.V0;
            c.V0 = (uint)((int)c.V0 >> (int)16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, s7);
            // A negative progress value forces +92 to 0. For example, an incoming transition from
            // 128 reaches -4 on its 11th call.
            if ((int)c.V0 >= 0)
            {
                uint s8 = c.V0;
                c.V0 = ((int)c.V0 < 129) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, s8);
            }
            else
            {
                uint s9 = c.V0;
                c.V0 = ((int)c.V0 < 129) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, s9);
                mem.WriteU16(c.A0 + 92, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 92, 0);
                return;
            }
            // Values from 0 to 128 stay in +92 as written, while values above 128 are capped at
            // 128. V0 is left at 128 on both of these paths.
            if (c.V0 != 0)
            {
                c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                return;
            }
            else
            {
                c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.A0 + 92, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 92, c.V0);
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(405)]
        public static void TransitionIsFinished__7tScreen(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[405];
            if (slot != null) { slot(c, m); return; }
            TransitionIsFinished__7tScreen_Orig(c, m);
        }

        /// <summary>
        /// Sets V0 to 1 once progress +88 is outside -24..142, and to 0 while it is inside that
        /// range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TransitionIsFinished__7tScreen_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = (uint)(mem.ReadU32(c.A0 + 88)); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88, c.V0);
            uint s = c.V0;
            c.V0 = c.V0 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, s);
            uint s0 = c.V0;
            // Adding 24 and comparing unsigned catches both ends at once, because negative sums
            // wrap to huge values. For example, -50 gives a huge number and 150 gives 174; both
            // fail the test.
            c.V0 = (c.V0 < 167) ? 1u : 0; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)167, c.V0, s0);
            uint s1 = c.V0;
            // XOR with 1 inverts the in-range flag. An outgoing transition therefore finishes at
            // 144 after 12 updates, and an incoming one finishes at -28 after 13 updates.
            c.V0 = c.V0 ^ 1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, s1);
            return;
        }

        /// <summary>
        /// Slot 406 can replace the empty default body below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(406)]
        public static void func_800268F8(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[406];
            if (slot != null) { slot(c, m); return; }
            func_800268F8_Orig(c, m);
        }

        /// <summary>
        /// Returns at once without touching registers or memory; the bodies at 0x80026900 and
        /// 0x80026908 below do the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800268F8_Orig(CpuContext c, IMemory m)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(407)]
        public static void func_80026900(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[407];
            if (slot != null) { slot(c, m); return; }
            func_80026900_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026900_Orig(CpuContext c, IMemory m)
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(408)]
        public static void func_80026908(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[408];
            if (slot != null) { slot(c, m); return; }
            func_80026908_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80026908_Orig(CpuContext c, IMemory m)
        {
            return;
        }

        /// <summary>
        /// If a handler sits in slot 409, it runs instead of func_80026910_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(409)]
        public static void func_80026910(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory>? slot = __HookSlots[409];
            if (slot != null) { slot(c, m); return; }
            func_80026910_Orig(c, m);
        }
    }
}
