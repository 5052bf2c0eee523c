/*
 * Device bookkeeping kept in GP-relative words at GP+4644 through GP+4668, plus one byte at
 * GP+4672, and a hard-coded key table. Device_StartUp__Fv_Orig sets those words to a baseline.
 * Device_Update__Fv_Orig calls func_800E4E08, then moves the words between a "set" state and that
 * baseline, using a global word and the results of Device_Fail__Fi.
 * Device_SetHardCodedKeys__Fv_Orig fills fixed slots of the key table, and Device_PSXPad__FUl_Orig
 * tests bits of a packed argument against a per-index halfword. Each hooked wrapper runs the
 * handler in its __HookSlots entry when one is set, and the _Orig body otherwise.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Original name: Device_Update__Fv
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_Update__Fv_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Reserves a 24-byte frame and saves RA at SP+20 and S0 at SP+16. The calls below
            // overwrite RA, and S0 is reused for a loaded value, so both are restored at the end
            // before SP is put back.
            uint t = c.SP;
            c.SP = c.SP - 24;
            if (CpuTracking) { Addi(29, 29, -24, c.SP, t); }
            b.WriteU32(c.SP + 20, c.RA);
            if (CpuTracking) { Sw(31, (uint)(c.SP + 20), c.RA); }
            b.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) { Sw(16, (uint)(c.SP + 16), c.S0); }
            // RA is loaded with the address the call should return to, as a MIPS jal would set it,
            // so tracking and any hook see a consistent return address.
            c.RA = 2148262608;
            if (CpuTracking) { Const(31, c.RA); }
            func_800E4E08(c, m);
            c.V0 = 2148663296;
            if (CpuTracking) { Lui(2, c.V0); }
            // The word at 2148663296 - 3196 decides the first branch. Nonzero takes the "set"
            // path; zero takes the path that may reset.
            c.V0 = b.ReadU32(c.V0 - 3196);
            if (CpuTracking) { Lw(2, c.V0 - 3196, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = 1;
                if (CpuTracking) { Const(2, c.V0); }
            }
            else
            {
                // Nonzero path: GP+4652 = 1, and both GP+4656 and GP+4660 = 17. It then jumps
                // straight to the second read, skipping the reset check.
                c.V0 = 1;
                if (CpuTracking) { Const(2, c.V0); }
                b.WriteU32(c.GP + 4652, c.V0);
                if (CpuTracking) { Sw(2, (uint)(c.GP + 4652), c.V0); }
                c.V0 = 17;
                if (CpuTracking) { Const(2, c.V0); }
                b.WriteU32(c.GP + 4656, c.V0);
                if (CpuTracking) { Sw(2, (uint)(c.GP + 4656), c.V0); }
                b.WriteU32(c.GP + 4660, c.V0);
                if (CpuTracking) { Sw(2, (uint)(c.GP + 4660), c.V0); }
                c.V0 = 2148663296;
                if (CpuTracking) { Lui(2, c.V0); }
                goto L_000E4110;
            }
            // Zero path: the reset below runs only while GP+4652 is nonzero. Because the reset
            // clears that flag, it fires once each time the word changes from nonzero to zero.
            // Later zero frames skip it.
            c.V0 = b.ReadU32(c.GP + 4652);
            if (CpuTracking) { Lw(2, c.GP + 4652, c.V0); }
            if (c.V0 == 0)
            {
                c.V0 = 4294967295;
                if (CpuTracking) { Const(2, c.V0); }
            }
            else
            {
                c.V0 = 4294967295;
                if (CpuTracking) { Const(2, c.V0); }
                // The reset gives GP+4652, GP+4648 (0xFFFFFFFF), GP+4656 and GP+4660 the same
                // values Device_StartUp__Fv_Orig writes.
                b.WriteU32(c.GP + 4652, 0);
                if (CpuTracking) { Sw(0, (uint)(c.GP + 4652), 0); }
                b.WriteU32(c.GP + 4648, c.V0);
                if (CpuTracking) { Sw(2, (uint)(c.GP + 4648), c.V0); }
                b.WriteU32(c.GP + 4656, 0);
                if (CpuTracking) { Sw(0, (uint)(c.GP + 4656), 0); }
                b.WriteU32(c.GP + 4660, 0);
                if (CpuTracking) { Sw(0, (uint)(c.GP + 4660), 0); }
            }
            c.V0 = 2148663296;
            if (CpuTracking) { Lui(2, c.V0); }
        L_000E4110:
            c.V0 = b.ReadU32(c.V0 - 3196);
            if (CpuTracking) { Lw(2, c.V0 - 3196, c.V0); }
            if (c.V0 == 0)
            {
                // First probe, with A0 = 0. A nonzero V0 from Device_Fail__Fi records GP+4644 = 1,
                // GP+4648 = 0 and byte GP+4672 = 0, then skips the rest.
                c.A0 = 0;
                if (CpuTracking) { Move(4, 0, c.A0); }
                c.RA = 2148262712;
                if (CpuTracking) { Const(31, c.RA); }
                Device_Fail__Fi(c, m);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (CpuTracking) { Const(2, c.V0); }
                }
                else
                {
                    c.V0 = 1;
                    if (CpuTracking) { Const(2, c.V0); }
                    b.WriteU32(c.GP + 4644, c.V0);
                    if (CpuTracking) { Sw(2, (uint)(c.GP + 4644), c.V0); }
                    b.WriteU32(c.GP + 4648, 0);
                    if (CpuTracking) { Sw(0, (uint)(c.GP + 4648), 0); }
                    b.WriteU8(c.GP + 4672, 0);
                    if (CpuTracking) { InvalidateMem(c.GP + 4672, 0); }
                    goto L_000E418C;
                }
                c.V0 = 2148597760;
                if (CpuTracking) { Lui(2, c.V0); }
                // The word at 2148597760 + 17584 is kept in S0, which is callee-saved. It
                // therefore survives the next call and can be stored at GP+4644 afterwards.
                c.S0 = b.ReadU32(c.V0 + 17584);
                if (CpuTracking) { Lw(16, c.V0 + 17584, c.S0); }
                c.V0 = 1;
                if (CpuTracking) { Const(2, c.V0); }
                if (c.S0 == c.V0)
                {
                    // The second probe, with A0 = 4, runs only when that word is exactly 1. On a
                    // nonzero result: GP+4644 = S0 (1), GP+4648 = 4, and byte GP+4672 = the low
                    // byte of S0 (1).
                    c.A0 = 4;
                    if (CpuTracking) { Const(4, c.A0); }
                    c.RA = 2148262768;
                    if (CpuTracking) { Const(31, c.RA); }
                    Device_Fail__Fi(c, m);
                    if (c.V0 == 0)
                    {
                        c.V0 = 4;
                        if (CpuTracking) { Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 4;
                        if (CpuTracking) { Const(2, c.V0); }
                        b.WriteU32(c.GP + 4644, c.S0);
                        if (CpuTracking) { Sw(16, (uint)(c.GP + 4644), c.S0); }
                        b.WriteU32(c.GP + 4648, c.V0);
                        if (CpuTracking) { Sw(2, (uint)(c.GP + 4648), c.V0); }
                        b.WriteU8(c.GP + 4672, (byte)(c.S0));
                        if (CpuTracking) { InvalidateMem(c.GP + 4672, c.S0); }
                        goto L_000E418C;
                    }
                }
                // Reached when the first probe returned 0 and either the word was not 1 or the
                // second probe also returned 0. Only GP+4644 is cleared; GP+4648 and byte GP+4672
                // keep their earlier values.
                b.WriteU32(c.GP + 4644, 0);
                if (CpuTracking) { Sw(0, (uint)(c.GP + 4644), 0); }
            }
        L_000E418C:
            c.RA = b.ReadU32(c.SP + 20);
            if (CpuTracking) { Lw(31, (uint)(c.SP + 20), c.RA); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (CpuTracking) { Lw(16, (uint)(c.SP + 16), c.S0); }
            t = c.SP;
            c.SP = c.SP + 24;
            if (CpuTracking) { Addi(29, 29, 24, c.SP, t); }
        }
        /// <summary>
        /// Original name: Device_StartUp__Fv
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1325)]
        public static void Device_StartUp__Fv(CpuContext c, IMemory m)
        {
            // A non-null handler in slot 1325 replaces the original completely: it gets the same
            // context and memory, and Device_StartUp__Fv_Orig is not run.
            var handler = __HookSlots[1325];
            if (handler is not null)
            {
                handler(c, m);
                return;
            }
            Device_StartUp__Fv_Orig(c, m);
        }
        /// <summary>
        /// Original name: Device_StartUp__Fv
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_StartUp__Fv_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Leaf routine with no stack frame. V0 = 0xFFFFFFFF is the value stored at GP+4648 and
            // is still in V0 on return. Every other word written here is set to zero.
            c.V0 = 4294967295;
            if (CpuTracking) { Const(2, c.V0); }
            b.WriteU32(c.GP + 4652, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4652), 0); }
            b.WriteU32(c.GP + 4644, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4644), 0); }
            b.WriteU32(c.GP + 4648, c.V0);
            if (CpuTracking) { Sw(2, (uint)(c.GP + 4648), c.V0); }
            b.WriteU32(c.GP + 4656, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4656), 0); }
            b.WriteU32(c.GP + 4660, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4660), 0); }
            // Among the routines shown, GP+4664 and GP+4668 are written only here.
            b.WriteU32(c.GP + 4664, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4664), 0); }
            b.WriteU32(c.GP + 4668, 0);
            if (CpuTracking) { Sw(0, (uint)(c.GP + 4668), 0); }
        }
        /// <summary>
        /// Original name: Device_SetHardCodedKeys__Fv
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1326)]
        public static void Device_SetHardCodedKeys__Fv(CpuContext c, IMemory m)
        {
            // Slot 1326 follows the same rule: a registered handler runs instead of the original,
            // never in addition to it.
            var handler = __HookSlots[1326];
            if (handler is not null)
            {
                handler(c, m);
                return;
            }
            Device_SetHardCodedKeys__Fv_Orig(c, m);
        }
        /// <summary>
        /// Original name: Device_SetHardCodedKeys__Fv
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_SetHardCodedKeys__Fv_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            uint t;
            // A2, A1 and A0 are each built as an upper constant ORed with 3, giving 4194307,
            // 1048579 and 8388611. They are stored at offsets 628, 704 and 708 further down.
            c.A2 = 4194304;
            if (CpuTracking) { Lui(6, c.A2); }
            t = c.A2;
            c.A2 = c.A2 | 3;
            if (CpuTracking) { Ori(6, 6, 3, c.A2, t); }
            c.A1 = 1048576;
            if (CpuTracking) { Lui(5, c.A1); }
            t = c.A1;
            c.A1 = c.A1 | 3;
            if (CpuTracking) { Ori(5, 5, 3, c.A1, t); }
            c.A0 = 8388608;
            if (CpuTracking) { Lui(4, c.A0); }
            t = c.A0;
            c.A0 = c.A0 | 3;
            if (CpuTracking) { Ori(4, 4, 3, c.A0, t); }
            // The table base is 2148597760 + 20172. Every store below is relative to it, at
            // offsets 608 to 640 and at 704 and 708. Offsets 636 and 644 to 700 are left
            // untouched.
            c.V0 = 2148597760;
            if (CpuTracking) { Lui(2, c.V0); }
            t = c.V0;
            c.V0 = c.V0 + 20172;
            if (CpuTracking) { Addi(2, 2, 20172, c.V0, t); }
            c.V1 = 4099;
            if (CpuTracking) { Const(3, c.V1); }
            b.WriteU32(c.V0 + 612, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 612), c.V1); }
            c.V1 = 16387;
            if (CpuTracking) { Const(3, c.V1); }
            b.WriteU32(c.V0 + 616, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 616), c.V1); }
            // 32771 exceeds the signed 16-bit immediate range, so tracking records it as an OR
            // with register 0 rather than an add.
            t = 0;
            c.V1 = 32771;
            if (CpuTracking) { Ori(3, 0, 32771, c.V1, t); }
            b.WriteU32(c.V0 + 620, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 620), c.V1); }
            c.V1 = 8195;
            if (CpuTracking) { Const(3, c.V1); }
            b.WriteU32(c.V0 + 624, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 624), c.V1); }
            c.V1 = 2051;
            if (CpuTracking) { Const(3, c.V1); }
            b.WriteU32(c.V0 + 632, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 632), c.V1); }
            // V1 = 259 is loaded here but stored at offset 640 only after the three A-register
            // stores.
            c.V1 = 259;
            if (CpuTracking) { Const(3, c.V1); }
            b.WriteU32(c.V0 + 628, c.A2);
            if (CpuTracking) { Sw(6, (uint)(c.V0 + 628), c.A2); }
            b.WriteU32(c.V0 + 704, c.A1);
            if (CpuTracking) { Sw(5, (uint)(c.V0 + 704), c.A1); }
            b.WriteU32(c.V0 + 708, c.A0);
            if (CpuTracking) { Sw(4, (uint)(c.V0 + 708), c.A0); }
            b.WriteU32(c.V0 + 640, c.V1);
            if (CpuTracking) { Sw(3, (uint)(c.V0 + 640), c.V1); }
            // Offset 608 is cleared last; nothing else in this routine reads it.
            b.WriteU32(c.V0 + 608, 0);
            if (CpuTracking) { Sw(0, (uint)(c.V0 + 608), 0); }
        }
        /// <summary>
        /// Original name: Device_PSXPad__FUl
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1327)]
        public static void Device_PSXPad__FUl(CpuContext c, IMemory m)
        {
            // Slot 1327 is checked first, and a registered handler skips Device_PSXPad__FUl_Orig
            // entirely.
            var handler = __HookSlots[1327];
            if (handler is not null)
            {
                handler(c, m);
                return;
            }
            Device_PSXPad__FUl_Orig(c, m);
        }
        /// <summary>
        /// Original name: Device_PSXPad__FUl
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Device_PSXPad__FUl_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Reserves a 32-byte frame and saves S1, S0 and RA, since both saved registers carry
            // values across the Device_VerifyType__Fi call.
            uint t = c.SP;
            c.SP = c.SP - 32;
            if (CpuTracking) { Addi(29, 29, -32, c.SP, t); }
            b.WriteU32(c.SP + 20, c.S1);
            if (CpuTracking) { Sw(17, (uint)(c.SP + 20), c.S1); }
            c.S1 = c.A0;
            if (CpuTracking) { Move(17, 4, c.S1); }
            b.WriteU32(c.SP + 16, c.S0);
            if (CpuTracking) { Sw(16, (uint)(c.SP + 16), c.S0); }
            // The argument is split. S0 = the high 16 bits, used as the index passed to
            // Device_VerifyType__Fi; S1 keeps the whole argument for the bit test. For example,
            // 0x00010004 gives index 1.
            c.S0 = c.S1 >> 16;
            if (CpuTracking) { Srl(16, 17, 16, c.S0, c.S1); }
            b.WriteU32(c.SP + 24, c.RA);
            if (CpuTracking) { Sw(31, (uint)(c.SP + 24), c.RA); }
            c.A0 = c.S0;
            if (CpuTracking) { Move(4, 16, c.A0); }
            c.RA = 2148262988;
            if (CpuTracking) { Const(31, c.RA); }
            Device_VerifyType__Fi(c, m);
            // A zero from Device_VerifyType__Fi skips the lookup and the routine returns 0 in V0.
            if (c.V0 == 0)
            {
                c.V1 = 2148794368;
                if (CpuTracking) { Lui(3, c.V1); }
            }
            else
            {
                // The entry address is 2148794368 - 1110 + index * 8, so entries are 8 bytes apart
                // and the halfword sits at the start of each entry.
                c.V1 = 2148794368;
                if (CpuTracking) { Lui(3, c.V1); }
                t = c.V1;
                c.V1 = c.V1 - 1110;
                if (CpuTracking) { Addi(3, 3, -1110, c.V1, t); }
                c.V0 = c.S0 << 3;
                if (CpuTracking) { Sll(2, 16, 3, c.V0, c.S0); }
                t = c.V0;
                c.V0 = c.V0 + c.V1;
                if (CpuTracking) { Add(2, 2, 3, c.V0, t, c.V1); }
                // The halfword is complemented and masked to 16 bits, so only its cleared bits
                // survive. The mask also limits the AND with S1 to the argument's low half.
                // Example: halfword 0xFFFB becomes 0x0004.
                c.V1 = b.ReadU16(c.V0);
                if (CpuTracking) { Lh(3, c.V0, c.V1); }
                t = c.V1;
                c.V1 = ~(0 | c.V1);
                if (CpuTracking) { Bitwise(3, 0, 3, c.V1, 0, t); }
                t = c.V1;
                c.V1 = c.V1 & 65535;
                if (CpuTracking) { Andi(3, 3, 65535, c.V1, t); }
                t = c.V1;
                c.V1 = c.V1 & c.S1;
                if (CpuTracking) { Bitwise(3, 3, 17, c.V1, t, c.S1); }
                // Any surviving common bit returns 255, otherwise 0. In the example, 0x0004 &
                // 0x00010004 = 4, which is nonzero, so the result is 255.
                if (c.V1 != 0)
                {
                    c.V0 = 255;
                    if (CpuTracking) { Const(2, c.V0); }
                    goto L_00145C8C;
                }
                c.V0 = 255;
                if (CpuTracking) { Const(2, c.V0); }
            }
            c.V0 = 0;
            if (CpuTracking) { Move(2, 0, c.V0); }
        L_00145C8C:
            c.RA = b.ReadU32(c.SP + 24);
            if (CpuTracking) { Lw(31, (uint)(c.SP + 24), c.RA); }
            c.S1 = b.ReadU32(c.SP + 20);
            if (CpuTracking) { Lw(17, (uint)(c.SP + 20), c.S1); }
            c.S0 = b.ReadU32(c.SP + 16);
            if (CpuTracking) { Lw(16, (uint)(c.SP + 16), c.S0); }
            t = c.SP;
            c.SP = c.SP + 32;
            if (CpuTracking) { Addi(29, 29, 32, c.SP, t); }
        }
        /// <summary>
        /// Original name: Device_ReadPad__FiUl
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1328)]
        public static void Device_ReadPad__FiUl(CpuContext c, IMemory m)
        {
            // Slot 1328 handler, when present, runs in place of Device_ReadPad__FiUl_Orig.
            var handler = __HookSlots[1328];
            if (handler is not null)
            {
                handler(c, m);
                return;
            }
            Device_ReadPad__FiUl_Orig(c, m);
        }
    }
}
