/*
 * Runs translated machine routines against a shared register context and memory, with arguments in
 * A0 and A1, working values in V0, V1, A2, A3 and T0, and stack frames reserved and released
 * through SP. Entry points marked with HookSlot first check the shared __HookSlots table, and a
 * registered delegate there runs instead of the matching _Orig body. The bodies set two fields of
 * a TV configuration record, pick a car or class unlock call through a jump table, and turn an
 * 8-byte string into its bit transpose. Each register or memory step is followed by a matching
 * PgxpCpu call when Pgxp.CpuTracking is on, so the tracker sees the same sequence of operations.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Stores 3 in the 32-bit word at A0 and clears the 16-bit field at A0+6. TurnOnTV_Orig
        /// writes 2 and 128 to the same two offsets, so A0 must point to a record of at least 8
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TurnOffTV__FR9tTVConfig_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory to be a PSMemory and throws InvalidCastException for
            // any other implementation.
            PSMemory mem = (PSMemory)m;
        
        c.V0 = 3;
        if (Pgxp.CpuTracking)
        {
            // Tracker register numbers follow MIPS numbering, as the pairings show: 2 is V0, 4 is
            // A0, 5 is A1, 6 is A2, 7 is A3, 29 is SP and 31 is RA.
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.A0 + 0x0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 0x0, c.V0);
        }
        mem.WriteU16(c.A0 + 0x6, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            // Register 0 is named as the source because the stored value is the constant zero
            // rather than a register's contents.
            PgxpCpu.Sh(0, c.A0 + 0x6, 0U);
        }
        }

        /// <summary>
        /// A non-null delegate in slot 294 replaces the whole body, and control returns without
        /// running TurnOnTV__FR9tTVConfig_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(294)]
        public static void TurnOnTV__FR9tTVConfig(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[294];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            TurnOnTV__FR9tTVConfig_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TurnOnTV__FR9tTVConfig_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
        
        c.V0 = 2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.A0 + 0x0, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A0 + 0x0, c.V0);
        }
        // V0 is reused for the second constant after the word store, so its final value on return
        // is 128, not 2.
        c.V0 = 128;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.A0 + 0x6, (ushort)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(2, c.A0 + 0x6, c.V0);
        }
        }

        /// <summary>
        /// Same hook pattern as above with slot 295, falling back to func_800233A0_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(295)]
        public static void func_800233A0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[295];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            func_800233A0_Orig(c, m);
        }

        /// <summary>
        /// Treats A0 as an index into an 11-entry table of code addresses and runs the routine
        /// found there, inlining four known targets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800233A0_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
        
        
            // Reserves a 24-byte frame. Only offset 16 is used, to keep RA across the calls made
            // in the switch.
            uint addi_old = c.SP;
            c.SP = (uint)(c.SP + -24);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, addi_old);
            }
        c.A1 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(5, 4, c.A1);
        }
        uint cmp_lhs11 = c.A1;
        // The compare is unsigned, so A0 values 0 through 10 use the table. Any other value goes
        // straight to the epilogue, including values that would be negative as signed, which
        // compare as large unsigned numbers.
        c.V0 = c.A1 < 11 ? 1U : 0U;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltiu(2, 5, (ushort)11, c.V0, cmp_lhs11);
        }
        if (c.V0 == 0)
        {
            // RA is saved on both paths so the shared epilogue can reload it without checking
            // which path ran.
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
        }
        else
        {
            mem.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 16, c.RA);
            }
            // The table base is a high half plus 4128. Entries are 4 bytes wide, so index 3 gives
            // V1 = 12 and reads the word at base + 12.
            c.V0 = 2147549184;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint addi_old14 = c.V0;
            c.V0 = c.V0 + 4128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 4128, c.V0, addi_old14);
            }
            uint sll_lhs15 = c.A1;
            c.V1 = c.A1 << 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 5, 2, c.V1, sll_lhs15);
            }
            uint lhs16 = c.V1;
            uint rhs17 = c.V0;
            c.V1 = lhs16 + rhs17;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs16, rhs17);
            }
            c.V0 = mem.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.V1, c.V0);
            }
            // The loaded word is a code address. Four addresses are handled as inline cases, and
            // any other address goes to the dispatcher.
            switch (c.V0)
            {
                // This target leaves A1 as the table index and passes it to SetClassAvailable with
                // A2 = 1. A0 gets the same manager address that the three SetCarAvailable cases
                // build.
                case 2147627988:
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint addi_old52 = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 21804, c.A0, addi_old52);
                    }
                    c.A2 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // RA gets a fixed address before the call, as a linked call would store. The
                    // epilogue then overwrites it from the frame slot.
                    c.RA = 2147628004;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetClassAvailable__11tCarManager13tCarClassTypeb(c, m);
                    break;
                }
                // This case and the next two differ only in the model number put in A1 (19, 20 or
                // 28). Each calls SetCarAvailable with A2 = 1.
                case 2147628012:
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint addi_old84 = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 21804, c.A0, addi_old84);
                    }
                    c.A1 = 19;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2147628064;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetCarAvailable__11tCarManager10tCarModelsb(c, m);
                    break;
                }
                case 2147628028:
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint addi_old124 = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 21804, c.A0, addi_old124);
                    }
                    c.A1 = 20;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2147628064;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetCarAvailable__11tCarManager10tCarModelsb(c, m);
                    break;
                }
                case 2147628044:
                {
                    c.A0 = 2148597760;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    uint addi_old160 = c.A0;
                    c.A0 = c.A0 + 21804;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, 21804, c.A0, addi_old160);
                    }
                    c.A1 = 28;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(5, c.A1);
                    }
                    c.A2 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.RA = 2147628064;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    SetCarAvailable__11tCarManager10tCarModelsb(c, m);
                    break;
                }
                // Any other table entry is passed to Dispatcher.Call as the target address. The
                // method returns directly from here rather than running the RA reload and frame
                // release below.
                default:
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
        }
        // Shared epilogue for the out-of-range path and the four inline cases. It restores RA from
        // offset 16 and releases the 24-byte frame.
        c.RA = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 16, c.RA);
        }
            uint addi_old213 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, addi_old213);
            }
        }

        /// <summary>
        /// Hook slot 296 gates the bit-transpose encoder, and FECheat_EncodeString__FPcT0_Orig runs
        /// only when the slot is empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(296)]
        public static void FECheat_EncodeString__FPcT0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[296];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            FECheat_EncodeString__FPcT0_Orig(c, m);
        }

        /// <summary>
        /// Reads 8 bytes at A0 and writes their 8x8 bit transpose to the 8 bytes at A1, so bit i of
        /// output byte k is bit k of input byte i. For example, if every input byte is 0x80, output
        /// bytes 0 to 6 are 0 and byte 7 is 0xFF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FECheat_EncodeString__FPcT0_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
        
        
            // The 8-byte frame holds a scratch copy of the input. The transpose shifts those
            // copies in place, and the bytes at A0 are only read.
            uint addi_old = c.SP;
            c.SP = (uint)(c.SP + -8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -8, c.SP, addi_old);
            }
        c.A2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 4, c.A2);
        }
        c.A3 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }
        // Copy loop. A3 counts bytes, and A0, V0 and V1 address the scratch slot, source byte and
        // destination byte for the index before the increment.
        while (true)
        {
            Interrupts.Poll(c, m);
            uint lhs14187450 = c.SP;
            uint rhs14187466 = c.A3;
            c.A0 = lhs14187450 + rhs14187466;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 29, 7, c.A0, lhs14187450, rhs14187466);
            }
            uint lhs14187482 = c.A2;
            uint rhs14187498 = c.A3;
            c.V0 = lhs14187482 + rhs14187498;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 6, 7, c.V0, lhs14187482, rhs14187498);
            }
            uint lhs14187514 = c.A1;
            uint rhs14187530 = c.A3;
            c.V1 = lhs14187514 + rhs14187530;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 5, 7, c.V1, lhs14187514, rhs14187530);
            }
            // Byte loads and stores call Invalidate or InvalidateMem instead of a value-recording
            // tracker method.
            c.V0 = mem.ReadU8(c.V0 + 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)2);
            }
            uint addi_old149 = c.A3;
            c.A3 = c.A3 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, 1, c.A3, addi_old149);
            }
            mem.WriteU8(c.A0 + 0, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.A0, c.V0);
            }
            uint slti_lhs14187578 = c.A3;
            c.V0 = (int)slti_lhs14187578 < 8 ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 7, (short)8, c.V0, slti_lhs14187578);
            }
            // The exit test comes before the destination clear, so on the last pass (index 7) that
            // clear is left to the store after the loop.
            if (c.V0 == 0)
            {
                break;
            }
            mem.WriteU8(c.V1 + 0, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V1, 0);
            }
        }
        // Clears destination byte 7, completing the zeroing of A1[0..7]. The zeroing is needed
        // because the transpose below only ORs bits in.
        mem.WriteU8(c.V1 + 0, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1, 0);
        }
        c.A3 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(7, 0, c.A3);
        }
            // Outer loop over output bytes. A3 selects T0 = A1 + A3, and A2 restarts at 0 to walk
            // all eight scratch bytes for that output byte.
            do
            {
                Interrupts.Poll(c, m);
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(6, 0, c.A2);
                }
                uint lhs14187786 = c.A1;
                uint rhs14187802 = c.A3;
                c.T0 = lhs14187786 + rhs14187802;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(8, 5, 7, c.T0, lhs14187786, rhs14187802);
                }
                do
                {
                    Interrupts.Poll(c, m);
                    uint lhs14188050 = c.SP;
                    uint rhs14188066 = c.A2;
                    c.A0 = lhs14188050 + rhs14188066;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 29, 6, c.A0, lhs14188050, rhs14188066);
                    }
                    c.V0 = mem.ReadU8(c.A0 + 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate((int)2);
                    }
                    c.V1 = mem.ReadU8(c.T0 + 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate((int)3);
                    }
                    // Takes the low bit of scratch byte A2 and moves it to bit position A2 of the
                    // output byte. For example, scratch byte 5 with low bit set adds 0x20. The
                    // shift count is masked to 0..31.
                    uint and_lhs14188014 = c.V0;
                    uint and_rhs14188018 = 1;
                    c.V0 = and_lhs14188014 & and_rhs14188018;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, 1, c.V0, and_lhs14188014);
                    }
                    uint sll_lhs14188002 = c.A2;
                    uint sll_rhs14188025 = c.V0;
                    c.V0 = sll_rhs14188025 << ((int)sll_lhs14188002 & 31);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, (int)(sll_lhs14188002) & 31, c.V0, sll_rhs14188025);
                    }
                    uint or_lhs14188820 = c.V1;
                    uint or_rhs14187994 = c.V0;
                    c.V1 = or_lhs14188820 | or_rhs14187994;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(3, 3, 2, c.V1, or_lhs14188820, or_rhs14187994);
                    }
                    mem.WriteU8(c.T0 + 0, (byte)c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.T0, c.V1);
                    }
                    // Reloads the scratch byte and shifts it right by one, so on the next outer
                    // pass its low bit is the next higher bit of the input byte. After all eight
                    // outer passes every scratch byte is zero.
                    c.V0 = mem.ReadU8(c.A0 + 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate((int)2);
                    }
                    uint addi_old187850 = c.A2;
                    c.A2 = c.A2 + 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 6, 1, c.A2, addi_old187850);
                    }
                    uint srl_lhs188795 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(2, 2, 1, c.V0, srl_lhs188795);
                    }
                    mem.WriteU8(c.A0 + 0, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0, c.V0);
                    }
                    // Signed compare against 8, so the inner loop handles scratch bytes 0 through
                    // 7 exactly once per output byte.
                    uint slti_lhs188035 = c.A2;
                    c.V0 = (int)slti_lhs188035 < 8 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 6, (short)8, c.V0, slti_lhs188035);
                    }
                } while (c.V0 != 0);
                uint addi_old187698 = c.A3;
                c.A3 = c.A3 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(7, 7, 1, c.A3, addi_old187698);
                }
                // The outer loop also stops at 8, after filling output bytes 0 through 7.
                uint slti_lhs188771 = c.A3;
                c.V0 = (int)slti_lhs188771 < 8 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slti(2, 7, (short)8, c.V0, slti_lhs188771);
                }
            } while (c.V0 != 0);
            // Releases the 8-byte scratch frame. The routine sets nothing in V0 for the caller to
            // use.
            uint addi_old187626 = c.SP;
            c.SP = c.SP + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 8, c.SP, addi_old187626);
            }
        }

        /// <summary>
        /// Hook slot 297 gates the second encoder, which runs FECheat_EncodeString2__FPcT0_Orig
        /// with the same register arguments when no delegate is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(297)]
        public static void FECheat_EncodeString2__FPcT0(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[297];
            if (hook != null)
            {
                hook(c, m);
                return;
            }

            FECheat_EncodeString2__FPcT0_Orig(c, m);
        }
    }
}
