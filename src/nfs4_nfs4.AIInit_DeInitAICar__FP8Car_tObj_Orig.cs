/*
 * Runs per-car AI routines against an emulated MIPS CPU state. Each method takes a CpuContext
 * holding the registers and an IMemory that it casts to PSMemory, reads its arguments from A0 and
 * A1, and leaves any result in V0. Each hook-slot entry point checks a numbered entry in
 * __HookSlots and runs a registered hook instead of the matching _Orig body. The car routines work
 * on one car record passed in A0: teardown releases and zeroes the pointers at offsets 1716 and
 * 1712, setup feeds the word at 596 to three helpers and caches two results, and the life check
 * caches an area value at 1400. When Pgxp.CpuTracking is on, every register or memory step is
 * echoed to PgxpCpu with MIPS register numbers, keeping the tracker in step with the real values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Releases up to two objects held by the car record in A0, first the pointer at offset
        /// 1716 and then the one at 1712. A non-null pointer has a routine called through its
        /// table, and the field is then zeroed; a null field is skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIInit_DeInitAICar__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here, before any register has changed.
            PSMemory p = (PSMemory)m;

            // Opens a 24-byte frame. S0 and RA are saved at SP+16 and SP+20 because S0 is reused
            // for the car pointer and RA is overwritten before each dispatched call; both are
            // restored from these slots at the end.
            uint oldSp = c.SP;
            c.SP -= 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp); }
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            p.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // A zero word here means no object is attached, so both the call and the clear are
            // skipped.
            c.V1 = p.ReadU32(c.S0 + 1716);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 1716, c.V1); }
            if (c.V1 == 0)
            {
                c.A1 = 3;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            else
            {
                c.A1 = 3;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // The word at object+84 points to a table entry: the signed 16-bit value at +8 is
                // an offset added to the object pointer to form A0, and the word at +12 is the
                // address to call. For example, an offset of -4 with the object at 0x80100000
                // passes 0x800FFFFC.
                c.V0 = p.ReadU32(c.V1 + 84);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 84, c.V0); }
                c.A0 = (uint)(int)(short)p.ReadU16(c.V0 + 8);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 8, c.A0); }
                c.V0 = p.ReadU32(c.V0 + 12);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12, c.V0); }
                {
                    uint __tmp_80074BF0 = c.V1;
                    uint __tmp_80074BF4 = c.A0;
                    c.A0 = __tmp_80074BF0 + __tmp_80074BF4;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, __tmp_80074BF0, __tmp_80074BF4); }
                }
                // RA holds the address execution resumes at, and Dispatcher.Call runs the code for
                // the address in V0, with A1 still holding 3 as the second argument.
                c.RA = 0x80067D24;
                Dispatcher.Call(c, m, c.V0);
                // Zeroing the field after the call means a later teardown of the same car finds
                // null and does not dispatch again.
                p.WriteU32(c.S0 + 1716, 0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1716, 0); }
            }
            // Repeats the same sequence for the object at offset 1712. It relies on S0 still
            // holding the car pointer after the first call, since S0 is callee-saved in the MIPS
            // convention.
            c.V1 = p.ReadU32(c.S0 + 1712);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 1712, c.V1); }
            if (c.V1 == 0)
            {
                c.A1 = 3;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            }
            else
            {
                c.A1 = 3;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.V0 = p.ReadU32(c.V1 + 84);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 84, c.V0); }
                c.A0 = (uint)(int)(short)p.ReadU16(c.V0 + 8);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.V0 + 8, c.A0); }
                c.V0 = p.ReadU32(c.V0 + 12);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 12, c.V0); }
                {
                    uint __tmp_80074BF0 = c.V1;
                    uint __tmp_80074BF4 = c.A0;
                    c.A0 = __tmp_80074BF0 + __tmp_80074BF4;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, __tmp_80074BF0, __tmp_80074BF4); }
                }
                c.RA = 0x80067D54;
                Dispatcher.Call(c, m, c.V0);
                p.WriteU32(c.S0 + 1712, 0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 1712, 0); }
            }
            // Restores RA and S0 from the frame and releases the 24 bytes, so the caller sees its
            // own S0 unchanged.
            c.RA = p.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint __tmp_80074C00 = c.SP;
            c.SP += 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp_80074C00); }
        }

        /// <summary>
        /// Dispatch point for slot 228. A non-null hook runs with the same context and memory, and
        /// the original body is skipped entirely, so a hook must do the whole job itself or call
        /// the _Orig method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(228)]
        public static void AIInit_InitAICar2__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[228];
            if (hook != null) { hook(c, m); return; }
            AIInit_InitAICar2__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Sets up AI data for the car record in A0, passing the word at car+596 to three helpers.
        /// The results of the last two are cached in the car record, and V0 returns the last
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIInit_InitAICar2__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;

            uint oldSp = c.SP;
            c.SP -= 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp); }
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            p.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // Bit 0x8 of the flags word at car+608 gates the upgrade step; when it is clear, only
            // the two caching calls below run.
            c.V0 = p.ReadU32(c.S0 + 608);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 608, c.V0); }
            {
                uint __tmp_80074C84 = c.V0;
                c.V0 = c.V0 & 8;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 8, c.V0, __tmp_80074C84); }
            }
            if (c.V0 != 0)
            {
                // The helper's result in V0 becomes the second argument, and the object pointer at
                // car+1716 the first, so the upgrade call receives that pointer and that value.
                c.A0 = p.ReadU32(c.S0 + 596);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 596, c.A0); }
                c.RA = 0x80067D98;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8006FA84(c, m);
                c.A0 = p.ReadU32(c.S0 + 1716);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 1716, c.A0); }
                c.A1 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                c.RA = 0x80067DA4;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Upgrade__30AIDataRecord_CurveSpeedTable_ti(c, m);
            }
            // A0 is reloaded from car+596 before each helper because a call may change A0, while
            // S0 keeps the car pointer across calls.
            c.A0 = p.ReadU32(c.S0 + 596);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 596, c.A0); }
            c.RA = 0x80067DB0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8006F90C(c, m);
            c.A0 = p.ReadU32(c.S0 + 596);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 596, c.A0); }
            // The first helper's result goes to car+1920 and the second's to car+1916. The
            // epilogue leaves V0 untouched, so it returns the second value.
            p.WriteU32(c.S0 + 1920, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 1920, c.V0); }
            c.RA = 0x80067DBC;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8006FB40(c, m);
            p.WriteU32(c.S0 + 1916, c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 1916, c.V0); }
            c.RA = p.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint __tmp_80074D00 = c.SP;
            c.SP += 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp_80074D00); }
        }

        /// <summary>
        /// Slot 229 follows the same hook-or-original pattern. The _Orig body is empty, so without
        /// a hook the call changes no register or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(229)]
        public static void func_80067DD0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[229];
            if (hook != null) { hook(c, m); return; }
            func_80067DD0_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80067DD0_Orig(CpuContext c, IMemory m)
        {
        }

        /// <summary>
        /// Slot 230 follows the same hook-or-original pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(230)]
        public static void AIInit_IsNonStandardCarFile__Fi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[230];
            if (hook != null) { hook(c, m); return; }
            AIInit_IsNonStandardCarFile__Fi_Orig(c, m);
        }

        /// <summary>
        /// Looks up the index in A0 in a 50-word table, returning the word at that index in V0, or
        /// 0 when the index is 50 or higher. The table is first copied in full to the stack and
        /// then read from the copy. The method makes no calls, so it saves neither RA nor S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AIInit_IsNonStandardCarFile__Fi_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;

            // 200 bytes is exactly 50 words, the size of the copied table.
            uint oldSp = c.SP;
            c.SP -= 200;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-200), c.SP, oldSp); }
            c.V1 = c.SP;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(3, 29, c.V1); }
            // The source address is 0x80050000 + 23052 = 0x80055A0C, and A1 marks the end of the
            // 16-byte-block part, 192 bytes later.
            c.V0 = 0x80050000;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint __tmp_8008D880 = c.V0;
                c.V0 = c.V0 + 23052;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)23052), c.V0, __tmp_8008D880); }
            }
            {
                uint __tmp_8008D884 = c.V0;
                c.A1 = c.V0 + 192;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, unchecked((short)192), c.A1, __tmp_8008D884); }
            }
            // Copies 16 bytes per pass, 192 / 16 = 12 passes in all. V0 is compared with A1 before
            // V1 advances, so the break leaves V1 one block behind, which the step after the loop
            // makes up. Interrupts.Poll runs once per pass so pending interrupts are serviced
            // during the copy.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A2 = p.ReadU32(c.V0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0, c.A2); }
                c.A3 = p.ReadU32(c.V0 + 4);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 4, c.A3); }
                c.T0 = p.ReadU32(c.V0 + 8);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0 + 8, c.T0); }
                c.T1 = p.ReadU32(c.V0 + 12);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V0 + 12, c.T1); }
                p.WriteU32(c.V1, c.A2);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V1, c.A2); }
                p.WriteU32(c.V1 + 4, c.A3);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V1 + 4, c.A3); }
                p.WriteU32(c.V1 + 8, c.T0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1 + 8, c.T0); }
                p.WriteU32(c.V1 + 12, c.T1);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.V1 + 12, c.T1); }
                {
                    uint __tmp_8008D8A8 = c.V0;
                    c.V0 = c.V0 + 16;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, __tmp_8008D8A8); }
                }
                if (c.V0 == c.A1) { break; }
                {
                    uint __tmp_8008D8B4 = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __tmp_8008D8B4); }
                }
            }
            {
                // Brings V1 to SP+192, matching the 192 bytes consumed from the source.
                uint __tmp_8008D8B4 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, __tmp_8008D8B4); }
            }
            // The last 8 bytes fill SP+192 to SP+199, completing the 200-byte copy.
            c.A2 = p.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V0, c.A2); }
            c.A3 = p.ReadU32(c.V0 + 4);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V0 + 4, c.A3); }
            p.WriteU32(c.V1, c.A2);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.V1, c.A2); }
            p.WriteU32(c.V1 + 4, c.A3);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.V1 + 4, c.A3); }
            {
                uint __tmp_8008D8D0 = c.A0;
                // Signed compare: an A0 of 50 or more yields 0 and selects the branch that returns
                // 0.
                c.V0 = (uint)((int)__tmp_8008D8D0 < 50 ? 1 : 0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)50), c.V0, __tmp_8008D8D0); }
            }
            if (c.V0 == 0)
            {
                {
                    uint __tmp_8008D8E4 = c.A0;
                    c.V0 = c.A0 << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, __tmp_8008D8E4); }
                }
                // For an index of 50 or more, the result is 0.
                c.V0 = 0;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                {
                    uint __tmp_8008D8F4 = c.A0;
                    // The word offset is the index times 4 from SP; for A0 = 7 the load reads
                    // SP+28, the eighth word of the copy.
                    c.V0 = c.A0 << 2;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 2, c.V0, __tmp_8008D8F4); }
                }
                {
                    uint __tmp_8008D8E8 = c.SP;
                    uint __tmp_8008D8F8 = c.V0;
                    c.V0 = __tmp_8008D8E8 + __tmp_8008D8F8;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, __tmp_8008D8E8, __tmp_8008D8F8); }
                }
                c.V0 = p.ReadU32(c.V0);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            }
            // The frame is popped only after the load, so the returned word is read while the copy
            // is still inside the frame.
            uint __tmp_90000404 = c.SP;
            c.SP += 200;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 200, c.SP, __tmp_90000404); }
        }

        /// <summary>
        /// Slot 231 follows the same hook-or-original pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(231)]
        public static void AILife_EvaluateLife__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[231];
            if (hook != null) { hook(c, m); return; }
            AILife_EvaluateLife__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Returns 1 in V0 only when the coordinate block at car+160 is not in the area held at
        /// car+1400 and AILife_IsTrafficCarInAnyLiveArea also returns 0; in every other case it
        /// returns 0. The search result is written back to car+1400.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AILife_EvaluateLife__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;

            uint oldSp = c.SP;
            c.SP -= 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, oldSp); }
            p.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            p.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20, c.RA); }
            // Bit 0x400 of the flags at car+608 short-circuits: V0 becomes 0, neither area check
            // runs, and car+1400 keeps its value.
            c.V0 = p.ReadU32(c.S0 + 608);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 608, c.V0); }
            {
                uint __tmp_8007C0DC = c.V0;
                c.V0 = c.V0 & 1024;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1024, c.V0, __tmp_8007C0DC); }
            }
            if (c.V0 != 0)
            {
                c.V0 = 0;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
            }
            else
            {
                c.V0 = 0;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                // The first check passes the coordinate block at car+160 and the cached value from
                // car+1400. A non-zero answer returns 0 without touching the cache.
                c.A1 = p.ReadU32(c.S0 + 1400);
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 1400, c.A1); }
                {
                    uint __tmp_8007C0F8 = c.S0;
                    c.A0 = c.S0 + 160;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)160), c.A0, __tmp_8007C0F8); }
                }
                c.RA = 0x80067E80;
                if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                AILife_IsCoordInThisLiveArea__FP8coorddefP8Car_tObj(c, m);
                if (c.V0 == 0)
                {
                    c.A0 = c.S0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                    c.RA = 0x80067E90;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The fallback search's result replaces car+1400 whether or not it is zero, so
                    // a miss stores 0 and the next evaluation starts from that.
                    AILife_IsTrafficCarInAnyLiveArea__FP8Car_tObj(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                    p.WriteU32(c.S0 + 1400, c.V1);
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 1400, c.V1); }
                    // A zero from the search gives V0 = 1, and any non-zero value gives 0. For
                    // example, if the cached area misses and the search returns 0, car+1400
                    // becomes 0 and the method returns 1.
                    if (c.V1 == 0)
                    {
                        c.V0 = 1;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 1;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 0;
                        if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    }
                }
                else
                {
                    c.V0 = 0;
                    if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                }
            }
            // Restores RA and S0 and releases the frame; V0 already holds the result chosen above.
            c.RA = p.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20, c.RA); }
            c.S0 = p.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            uint __tmp_8007C158 = c.SP;
            c.SP += 24;
            if (Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, __tmp_8007C158); }
        }

        /// <summary>
        /// Slot 232 follows the same hook-or-original pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(232)]
        public static void AILife_RCSetSpeeds__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[232];
            if (hook != null) { hook(c, m); return; }
            AILife_RCSetSpeeds__FP8Car_tObj_Orig(c, m);
        }
    }
}
