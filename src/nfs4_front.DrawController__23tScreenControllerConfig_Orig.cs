/*
 * Draws one frame of a controller configuration item by running a MIPS routine over the register
 * context `c` and the emulated memory `m`. S1 holds the object pointer throughout. The routine
 * first applies one of two actuator settings and records which one was used, then calls ShakeIt
 * and turns the chosen setting into two small offsets. After IsShapeFileLoaded, it does one of two
 * things: it uploads swap shapes, or, when bit 0 of the halfword at this+0x3A is set, it updates a
 * global counter, draws two halos, consumes request flags, advances one of two timed animations
 * and calls ActualDrawController. Register and memory steps are mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Takes the object pointer in A0 and returns nothing in V0. `m` must be a PSMemory,
        /// because the cast on the next lines throws InvalidCastException for any other IMemory.
        /// Callees are invoked with the same context, so their register writes are visible here.
        /// That is why arguments are rebuilt in A0–A3 before each call, and why values that must
        /// survive a call are kept only in S0–S6.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawController__23tScreenControllerConfig_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // reserve stack
            PSMemory ps = (PSMemory)m;
            // sp0 is only used to give PgxpCpu the stack pointer value from before the frame is
            // reserved.
            uint sp0 = c.SP;
            // These locals hold source values from before the destination register is overwritten.
            // For example, `c.V1 = c.V1 + c.S0` destroys V1, but PgxpCpu still needs the old
            // operands.
            uint prev, lhs, rhs;
            // Holds the full 64-bit signed product of a multiply. It is split into LO (low 32
            // bits) and HI (high 32 bits), as the multiply unit leaves them.
            long prod;

            // The 0x58-byte frame is laid out as follows. 0x10, 0x14 and 0x18 hold stack arguments
            // for calls that take more than four arguments. SP+0x20 is the address of a block
            // passed to DrawShapeExtended. 0x34 holds a copy made below. 0x38–0x57 hold the saved
            // registers and RA.
            c.SP = c.SP - 0x58; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(unchecked((short)0xFFA8))), (sp0 - 0x58), sp0);

            // save callee-saved regs
            ps.WriteU32(c.SP + 0x3C, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 0x3C), c.S1);
            // S1 is callee-saved, so the object pointer survives every call below. Each field
            // access in the rest of the routine is relative to it.
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1); // this
            ps.WriteU32(c.SP + 0x50, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 0x50), c.S6);
            // S6 starts at zero and is copied into S5, S2 and S3. S2 and S3 receive the actuator
            // sizes, and S6 and S5 later receive the two offsets. If neither actuator path runs,
            // all four stay zero. That skips the offset step after ShakeIt, and every later use of
            // the offsets sees 0.
            c.S6 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 0, c.S6);
            ps.WriteU32(c.SP + 0x4C, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 0x4C), c.S5);
            c.S5 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(21, 22, c.S5);
            ps.WriteU32(c.SP + 0x40, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 0x40), c.S2);
            c.S2 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 22, c.S2);
            ps.WriteU32(c.SP + 0x44, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 0x44), c.S3);
            c.S3 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 22, c.S3);
            // RA is saved because each call below overwrites c.RA with its own return address
            // value.
            ps.WriteU32(c.SP + 0x54, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 0x54), c.RA);
            ps.WriteU32(c.SP + 0x48, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 0x48), c.S4);
            ps.WriteU32(c.SP + 0x38, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 0x38), c.S0);

            // The word at this+0x28 is copied to SP+0x34, which lies 0x14 bytes into the block
            // whose address (SP+0x20) is later passed to DrawShapeExtended. The address this+0x28
            // itself is passed to IsShapeFileLoaded.
            c.V0 = ps.ReadU32(c.S1 + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x28), c.V0);
            ps.WriteU32(c.SP + 0x34, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x34), c.V0);
            // The byte at this+0x174 selects behavior throughout the routine. Modes 4 and 6 choose
            // the global flag that gates the first actuator path. Modes 5 and 6 enable the halo
            // counter and the tinted shape. Modes 1 and 2 enable the stick frame. Mode 0
            // suppresses the final idle draw. The mode also indexes the halo position table.
            c.V1 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // checkLink is reused by both actuator paths. It means the mode-specific halfword
            // passed its test, so the shared halfword at +0x2B74 must be checked next.
            bool checkLink;
            // For any mode other than 4, A0 starts at 0 and the mode-6 test below decides. A0 ends
            // up as the flag for the first actuator path.
            if (c.V1 != c.V0)
            {
                c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                checkLink = false;
            }
            else
            {
                c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The word at 0x80051EE0 is a pointer to a global block. All the halfword and word
                // flags tested in this routine (+0x2E8C, +0x2F74, +0x2B74, +0x2D2C, +0x2D70,
                // +0x2CA4, +0x2CE8, +0x2DB4, +0x2DF8) are read relative to it.
                c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x2E8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0 + 0x2E8C), c.V0);
                // In mode 4, the first path needs the halfword at +0x2E8C to be zero. A nonzero
                // value leaves checkLink false, and V1 still holds 4, so the mode-6 test below
                // also fails.
                checkLink = c.V0 == 0;
                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // V1 still holds the mode byte here. Only mode 6 reaches the read of the halfword at
            // +0x2F74, which must also be zero.
            if (!checkLink)
            {
                c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                    c.V0 = (uint)(short)ps.ReadU16(c.V0 + 0x2F74); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V0 + 0x2F74), c.V0);
                    checkLink = c.V0 == 0;
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            // Overall, A0 becomes 1 only when both of these hold: either mode 4 with +0x2E8C zero
            // or mode 6 with +0x2F74 zero; and the halfword at +0x2B74 equals 1. In every other
            // case A0 stays 0.
            if (checkLink)
            {
                c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0x2B74); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 0x2B74), c.V1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                }
            }

            // actuated becomes true when either actuator path finds a nonzero setting byte and
            // calls SetActuators. While it is false, the second path, and then the fallback, are
            // tried.
            bool actuated = false;
            if (c.A0 == 0)
            {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x178), c.V1);
                // S0 = 0x801158B8 is kept in a callee-saved register because the byte is read
                // again after SetActuators returns. The word at this+0x178 is added unscaled, so
                // the setting byte lives at 0x801158B8 + index + 0x359.
                prev = c.V0; c.S0 = c.V0 + 0x58B8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x58B8, c.S0, prev);
                lhs = c.V1; rhs = c.S0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                c.V0 = ps.ReadU8(c.V1 + 0x359); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A zero setting byte means this path does nothing, and actuated stays false.
                if (c.V0 != 0)
                {
                    // The halfword at this+0x16C records which path last drove the actuators: 0
                    // for this path, 1 for the second path, -1 for neither. Only when it changes
                    // to 0 is the word at this+0x170 set to 1. If it already holds 0, both fields
                    // are left alone.
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x16C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x16C), c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.S1 + 0x16C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x16C), 0u);
                        ps.WriteU32(c.S1 + 0x170, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 0x170), c.V0);
                    }
                    // The byte is reloaded from memory rather than reused from V0, because the
                    // branch above overwrote V0. It is passed doubled: a byte of 0x40 gives A1 =
                    // 0x80.
                    c.V0 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x178), c.V0);
                    lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                    c.A1 = ps.ReadU8(c.V0 + 0x359); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    prev = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, prev);
                    c.RA = 0x800442D4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    SetActuators__23tScreenControllerConfigi(c, m);
                    c.V0 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x178), c.V0);
                    lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                    c.V0 = ps.ReadU8(c.V0 + 0x359); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // S2 = (byte >> 5) + 2 and S3 = (byte >> 6) + 2. A byte of 0x40 gives 4 and 3,
                    // and 0xFF gives 9 and 5. Both are at least 2, so the offset step after
                    // ShakeIt runs whenever an actuator path ran.
                    prev = c.V0; c.V1 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 5, c.V1, prev);
                    prev = c.V1; c.S2 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, (short)2, c.S2, prev);
                    prev = c.V0; c.V0 = c.V0 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, prev);
                    prev = c.V0; c.S3 = c.V0 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)2, c.S3, prev);
                    actuated = true;
                }
            }

            // This second path repeats the mode 4/6 gate with a different test: the halfword at
            // +0x2E8C or +0x2F74 must equal 1 rather than 0. It then reads the byte at +0x35B
            // instead of +0x359 and records 1 in this+0x16C.
            if (!actuated)
            {
                c.A0 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0)
                {
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    checkLink = false;
                }
                else
                {
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                    c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0x2E8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 0x2E8C), c.V1);
                    c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Here the mode-4 flag must equal 1, so the two paths never pass their mode
                    // test with the same flag value.
                    checkLink = c.V1 == c.V0;
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                if (!checkLink)
                {
                    c.V0 = 6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0)
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                        c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0x2F74); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 0x2F74), c.V1);
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        checkLink = c.V1 == c.V0;
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                if (checkLink)
                {
                    c.V0 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x1EE0), c.V0);
                    c.V1 = (uint)(short)ps.ReadU16(c.V0 + 0x2B74); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.V0 + 0x2B74), c.V1);
                    c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    }
                }

                // A1 holds the second path's gate result: 1 only when the mode flag and the
                // +0x2B74 halfword both equal 1.
                if (c.A1 == 0)
                {
                    c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x178), c.V1);
                    prev = c.V0; c.S0 = c.V0 + 0x58B8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)0x58B8, c.S0, prev);
                    lhs = c.V1; rhs = c.S0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
                    c.V0 = ps.ReadU8(c.V1 + 0x35B); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A1 takes the setting byte before the zero test, so that it can be doubled
                    // into SetActuators' second argument.
                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                    if (c.V0 != 0)
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        prev = c.A1; c.A1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 1, c.A1, prev);
                        c.RA = 0x80044398; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SetActuators__23tScreenControllerConfigi(c, m);
                        c.V0 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x178), c.V0);
                        lhs = c.V0; rhs = c.S0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, lhs, rhs);
                        c.V0 = ps.ReadU8(c.V0 + 0x35B); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // Same size formula as the first path: for example, a byte of 0xA0 gives
                        // S2 = 5 + 2 = 7 and S3 = 2 + 2 = 4.
                        prev = c.V0; c.V1 = c.V0 >> 5; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 5, c.V1, prev);
                        prev = c.V1; c.S2 = c.V1 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 3, (short)2, c.S2, prev);
                        prev = c.V0; c.V0 = c.V0 >> 6; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, prev);
                        prev = c.V0; c.S3 = c.V0 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)2, c.S3, prev);
                        // The halfword at this+0x16C becomes 1, and the word at this+0x170 becomes
                        // 1, only if the halfword did not already hold 1.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x16C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x16C), c.V0);
                        c.V1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        if (c.V0 != c.V1)
                        {
                            ps.WriteU16(c.S1 + 0x16C, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x16C), c.V1);
                            ps.WriteU32(c.S1 + 0x170, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S1 + 0x170), c.V1);
                        }
                        actuated = true;
                    }
                }

                // With no actuator setting, this+0x16C is written as 0xFFFF (-1) on every such
                // frame, this+0x170 is left alone, and func_80043500 receives the object pointer.
                if (!actuated)
                {
                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.S1 + 0x16C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x16C), c.V0);
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x800443E8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80043500(c, m);
                }
            }

            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 0x800443F0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // ShakeIt runs on every path, after the actuator step and before the offsets are
            // derived.
            ShakeIt__23tScreenControllerConfig(c, m);

            uint prevS2 = c.S2;
            // S2 keeps the size shifted into the upper halfword, for the shift-by-17 halving
            // below. S0 is the same size as a sign-extended 16-bit value, used as the divisor.
            c.S2 = c.S2 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, prevS2);
            prev = c.S2; c.S0 = (uint)((int)c.S2 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 18, 16, c.S0, prev);
            // When both sizes are zero (no actuator ran), the two func_800EB430 calls are skipped
            // and S6 and S5 keep their initial 0.
            if (c.S0 == 0 && c.S3 == 0)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }
            else
            {
                if (c.S0 == 0)
                {
                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                }
                c.RA = 0x80044410; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800EB430 is called with whatever A0 holds, and its V0 result becomes the
                // dividend.
                nfs4_nfs4.func_800EB430(c, m);
                // Signed division with the quotient in LO and the remainder in HI. The remainder
                // takes the dividend's sign, as C# `%` does. The 0x80000000 / -1 case is set by
                // hand because C# throws OverflowException for int.MinValue / -1 and for its
                // remainder.
                if (c.S0 != 0)
                {
                    if (c.V0 == 0x80000000u && c.S0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.S0); c.HI = (uint)((int)c.V0 % (int)c.S0); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 16, c.HI, c.LO, c.V0, c.S0, true);
                // With a zero divisor, LO and HI are left unchanged and Bios.Break is called. The
                // overflow pair 0x80000000 / -1, tested next, also leads to Bios.Break.
                if (c.S0 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.S0 != c.At)
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                // S6 = remainder - size / 2, where S2 >> 17 is the shifted size halved. For size 4
                // and a result of 7: 7 % 4 = 3, and 3 - 2 = 1. A non-negative result always gives
                // S6 in -2..1 for size 4.
                c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                uint prevS2b = c.S2;
                c.V0 = (uint)((int)c.S2 >> 17);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 18, 17, c.V0, prevS2b);
                lhs = c.V1; rhs = c.V0; c.S6 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(22, 3, 2, c.S6, lhs, rhs);
                c.RA = 0x80044448; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Second offset: the same steps with S3 as the divisor give S5. For size 3 and a
                // result of 5: 5 % 3 = 2, and 2 - (3 >> 1) = 1.
                nfs4_nfs4.func_800EB430(c, m);
                prev = c.S3; c.A0 = c.S3 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 19, 16, c.A0, prev);
                c.V1 = (uint)((int)c.A0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, c.A0);
                if (c.V1 != 0)
                {
                    if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                    else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                if (c.V1 == 0)
                {
                    Bios.Break(c, m);
                }
                c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                if (c.V1 != c.At)
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    if (c.V0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                uint prevA0 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 17);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 17, c.A0, prevA0);
                lhs = c.V1; rhs = c.A0; c.S5 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(21, 3, 4, c.S5, lhs, rhs);
                // A0 is set to the object pointer here, and the equal-size skip branch above also
                // leaves it there, so every path reaches the IsShapeFileLoaded call with the same
                // first argument.
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            }

            // IsShapeFileLoaded receives the object and this+0x28. Its V0 is not examined; the
            // branch below reads the word at this+0x2C after the call instead.
            prev = c.S1; c.A1 = c.S1 + 0x28; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, (short)0x28, c.A1, prev);
            c.RA = 0x80044490; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            c.V0 = ps.ReadU32(c.S1 + 0x2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x2C), c.V0);
            // A nonzero word at this+0x2C sends the routine to UploadSwapShapes(this, 0x42). In
            // that case nothing is drawn and the animation fields are left untouched this frame.
            if (c.V0 != 0)
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 0x42; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x800444A8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                UploadSwapShapes__7tScreeni(c, m);
            }
            else
            {
                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.V0 = ps.ReadU16(c.S1 + 0x3A); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x3A), c.V0);
                uint prevV0 = c.V0;
                c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)0x1), c.V0, prevV0);
                // If bit 0 of the halfword at this+0x3A is clear, only the halfword at this+0x7C
                // (the animation-started flag) is cleared. A later animation therefore restarts
                // its timer.
                if (c.V0 == 0)
                {
                    ps.WriteU16(c.S1 + 0x7C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 0x7C, 0u);
                }
                else
                {
                    c.V0 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint prevV0b = c.V0;
                    c.V0 = c.V0 - 0x5; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFFB), c.V0, prevV0b);
                    uint prevV0c = c.V0;
                    // (mode - 5) < 2 as an unsigned test holds only for modes 5 and 6. Mode 4
                    // wraps to 0xFFFFFFFF, and mode 7 gives 2.
                    c.V0 = (c.V0 < 0x2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x2, c.V0, prevV0c);
                    bool adjusted = false;
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The counter only rises when nothing else is active. The halfword at 0x7E
                        // must be zero, the word at 0x70 must be zero, and the halfword at 0x8C
                        // must be zero. Reading 0x70 as a word covers both request halfwords, 0x70
                        // and 0x72.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x7E); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x7E), c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ps.ReadU32(c.S1 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x70), c.V0);
                            if (c.V0 != 0)
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8C), c.V0);
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.A2 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                                    c.A0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                    // Three globals work together. 0x80052D54 is the counter,
                                    // raised by 250 (0xFA) on each qualifying frame. 0x80052D58 is
                                    // the target. 0x80052D5C is the step added to the target.
                                    c.V0 = ps.ReadU32(c.A2 + 0x2D54); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A2 + 0x2D54), c.V0);
                                    c.V1 = ps.ReadU32(c.A0 + 0x2D58); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A0 + 0x2D58), c.V1);
                                    uint prevV0d = c.V0;
                                    c.V0 = c.V0 + 0xFA; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFA), c.V0, prevV0d);
                                    ps.WriteU32(c.A2 + 0x2D54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A2 + 0x2D54), c.V0);
                                    lhs = c.V0; rhs = c.V1;
                                    c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                    // While the raised counter is still below the target (a signed
                                    // compare), nothing else changes this frame.
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        c.A1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                        c.V0 = ps.ReadU32(c.A1 + 0x2D5C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A1 + 0x2D5C), c.V0);
                                        // Once the counter reaches the target, the target moves by
                                        // one step. A target of 4751 or more is clamped to 4750,
                                        // and the step becomes -55 (0xFFFFFFC9).
                                        lhs = c.V1; rhs = c.V0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);
                                        ps.WriteU32(c.A0 + 0x2D58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 0x2D58), c.V0);
                                        prev = c.V0; c.V0 = ((int)c.V0 < 4751) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)4751, c.V0, prev);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 4750; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 4750; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            ps.WriteU32(c.A0 + 0x2D58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 0x2D58), c.V0);
                                            c.V0 = 0xFFFFFFC9; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            ps.WriteU32(c.A1 + 0x2D5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1 + 0x2D5C), c.V0);
                                        }
                                        c.V0 = ps.ReadU32(c.A0 + 0x2D58); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 0x2D58), c.V0);
                                        prev = c.V0; c.V0 = ((int)c.V0 < 3750) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)3750, c.V0, prev);
                                        // A target below 3750 is clamped to 3750, and the step
                                        // becomes +55. The target therefore bounces between 3750
                                        // and 4750.
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = 3750; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        }
                                        else
                                        {
                                            c.V0 = 3750; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            ps.WriteU32(c.A0 + 0x2D58, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A0 + 0x2D58), c.V0);
                                            c.V0 = 55; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            ps.WriteU32(c.A1 + 0x2D5C, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A1 + 0x2D5C), c.V0);
                                        }
                                        // The counter snaps to the new target. For example, with
                                        // counter 3900, target 4000 and step 55: the counter
                                        // becomes 4150, which is at least 4000, so the target
                                        // becomes 4055 and the counter 4055.
                                        c.V0 = ps.ReadU32(c.A0 + 0x2D58); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.A0 + 0x2D58), c.V0);
                                        ps.WriteU32(c.A2 + 0x2D54, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.A2 + 0x2D54), c.V0);
                                    }
                                    adjusted = true;
                                }
                            }
                        }
                    }
                    // When the mode or flags do not qualify, the target resets to 3750 and the
                    // counter falls by 250, floored at 0. For example, 600 becomes 350, then 100,
                    // then 0: the -150 is stored and at once overwritten with 0. V0 still holds
                    // 0x80050000 from the branch taken.
                    if (!adjusted)
                    {
                        c.A1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        c.V1 = ps.ReadU32(c.A1 + 0x2D54); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.A1 + 0x2D54), c.V1);
                        c.A0 = 3750; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        ps.WriteU32(c.V0 + 0x2D58, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (c.V0 + 0x2D58), c.A0);
                        prev = c.V1; c.V1 = c.V1 - 250; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-250), c.V1, prev);
                        if ((int)c.V1 >= 0)
                        {
                            ps.WriteU32(c.A1 + 0x2D54, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.A1 + 0x2D54), c.V1);
                        }
                        else
                        {
                            ps.WriteU32(c.A1 + 0x2D54, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.A1 + 0x2D54), c.V1);
                            ps.WriteU32(c.A1 + 0x2D54, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.A1 + 0x2D54), 0u);
                        }
                    }
                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = ps.ReadU32(c.V0 + 0x2D54); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 + 0x2D54), c.V0);
                    // Halos are drawn only while the counter is positive, so they fade out in
                    // steps of 250 once qualifying stops.
                    if ((int)c.V0 <= 0)
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // S0 becomes the loop index and S4 the base of a table of byte pairs at
                        // 0x80052568. S3 becomes the first offset + 126, and S2 the sign-extended
                        // second offset. The actuator sizes held in S2 and S3 are no longer needed
                        // at this point.
                        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        prev = c.V0; c.S4 = c.V0 + 0x2568; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)0x2568, c.S4, prev);
                        prev = c.S6; c.V0 = c.S6 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 16, c.V0, prev);
                        prev = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                        prev = c.V0; c.S3 = c.V0 + 126; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)126, c.S3, prev);
                        prev = c.S5; c.V0 = c.S5 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, prev);
                        prev = c.V0; c.S2 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 2, 16, c.S2, prev);
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Runs exactly twice, with S0 = 0 and then 1. Interrupts.Poll is called on
                        // each pass.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V1 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.A2 = ps.ReadU32(c.V0 + 0x2D54); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.V0 + 0x2D54), c.A2);
                            prev = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                            lhs = c.V1; rhs = c.S4; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 20, c.V1, lhs, rhs);
                            // The table entry is picked by the mode byte, two bytes per mode. A0 =
                            // byte0 + S6 + 126. A1 = byte1 + 63 + index + S5, so the second halo
                            // sits one unit further along. A2 is the counter.
                            c.V0 = ps.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                            lhs = c.V0; rhs = c.S3; c.A0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 19, c.A0, lhs, rhs);
                            c.V0 = ps.ReadU8(c.V1 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.S0; c.V1 = c.S0 + 63; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, (short)63, c.V1, prev);
                            lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            lhs = c.V0; rhs = c.S2; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 18, c.A1, lhs, rhs);
                            // A3 = counter / 4, truncated toward zero. Adding 3 before the
                            // arithmetic shift corrects negative values: -5 becomes -2, and -2 >>
                            // 2 = -1. A counter of 4000 gives 1000.
                            if ((int)c.A2 < 0)
                            {
                                prev = c.A2; c.A3 = c.A2 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, (short)3, c.A3, prev);
                            }
                            c.V0 = 21; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The fifth argument, 21, goes on the stack at SP+0x10. For example,
                            // entry (10, 20), zero offsets and counter 4000 give the calls (136,
                            // 83, 4000, 1000, 21) and then (136, 84, 4000, 1000, 21).
                            ps.WriteU32(c.SP + 0x10, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x10), c.V0);
                            prev = c.A3; c.A3 = (uint)((int)c.A3 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 2, c.A3, prev);
                            c.RA = 0x80044628; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.Flare_2DHalo__Fiiiii(c, m);
                            prev = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, prev);
                            prev = c.S0; c.V0 = ((int)c.S0 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, prev);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }

                    // The halfwords at 0x70 and 0x72 are one-shot requests consumed here. The
                    // halfword at 0x8C holds the running direction (-1, 1, or 0 when idle). 0x8E
                    // is the start value, 0x90 the target, 0x92 the current value, and 0x94 takes
                    // a copy of 0x74 or 0x76. The 0x70 request is checked first.
                    bool settled = false, released = false, swapIn = false, clearKey = false;
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x70), c.V0);
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8C), c.V0);
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        }
                        else
                        {
                            // With no animation running, a 0x70 request starts a -1 animation.
                            // 0x70 is cleared, 0x8C is set to 0xFFFF, and 0x94 takes the value at
                            // 0x74. Two AnimKeyPoints calls then fill in the start and target
                            // values.
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.V0 = ps.ReadU16(c.S1 + 0x74); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x74), c.V0);
                            c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            ps.WriteU16(c.S1 + 0x70, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x70), 0u);
                            ps.WriteU16(c.S1 + 0x8C, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x8C), c.V1);
                            ps.WriteU16(c.S1 + 0x94, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x94), c.V0);
                            c.RA = 0x80044678; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                            // The first AnimKeyPoints(this, 0, 1) result is stored as the start
                            // (0x8E) only after A0–A2 are loaded for the second call, which is
                            // harmless because the store uses V0. The second call's result becomes
                            // the target (0x90), and the current value (0x92) begins at the start.
                            ps.WriteU16(c.S1 + 0x8E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x8E), c.V0);
                            c.RA = 0x8004468C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                            c.V1 = ps.ReadU16(c.S1 + 0x8E); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8E), c.V1);
                            ps.WriteU16(c.S1 + 0x90, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x90), c.V0);
                            ps.WriteU16(c.S1 + 0x92, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x92), c.V1);
                            settled = true;
                        }
                    }
                    // Without a settled 0x70 request, a 0x72 request is handled. It starts a +1
                    // animation when idle, and is treated specially when a +1 animation is already
                    // running.
                    if (!settled)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x72); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x72), c.V0);
                        if (c.V0 != 0)
                        {
                            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                            if (c.V1 != 0)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                // A 0x72 request with no animation running: 0x72 is cleared, 0x8C
                                // becomes 1 and 0x94 takes the value at 0x76. AnimKeyPoints is
                                // then called with first argument 1. A nonzero halfword at 0x8A
                                // marks the controller for SwapInController further down.
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                                c.V1 = ps.ReadU16(c.S1 + 0x76); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x76), c.V1);
                                c.V0 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
                                ps.WriteU16(c.S1 + 0x72, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x72), 0u);
                                ps.WriteU16(c.S1 + 0x8C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x8C), c.V0);
                                ps.WriteU16(c.S1 + 0x94, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x94), c.V1);
                                c.RA = 0x800446E0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                ps.WriteU16(c.S1 + 0x8E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x8E), c.V0);
                                c.RA = 0x800446F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                c.V1 = ps.ReadU16(c.S1 + 0x8E); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8E), c.V1);
                                c.A0 = (uint)(short)ps.ReadU16(c.S1 + 0x8A); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S1 + 0x8A), c.A0);
                                ps.WriteU16(c.S1 + 0x90, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x90), c.V0);
                                ps.WriteU16(c.S1 + 0x92, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x92), c.V1);
                                settled = true;
                                swapIn = c.A0 != 0;
                            }
                            // The 0x72 request only acts when the running direction is already 1.
                            // If a 0x70 request is also pending, it is handed to the release
                            // handling below. Otherwise the +1 animation is rebuilt from fresh key
                            // points (0x8C is rewritten with the same 1).
                            if (!settled && c.V1 == c.V0)
                            {
                                c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x70), c.V0);
                                if (c.V0 != 0)
                                {
                                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    released = true;
                                }
                                else
                                {
                                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.V0 = ps.ReadU16(c.S1 + 0x76); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x76), c.V0);
                                    c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                                    ps.WriteU16(c.S1 + 0x72, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x72), 0u);
                                    ps.WriteU16(c.S1 + 0x8C, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x8C), c.V1);
                                    ps.WriteU16(c.S1 + 0x94, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x94), c.V0);
                                    c.RA = 0x80044744; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                    ps.WriteU16(c.S1 + 0x8E, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x8E), c.V0);
                                    c.RA = 0x80044758; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                                    c.V1 = ps.ReadU16(c.S1 + 0x8E); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8E), c.V1);
                                    c.A0 = (uint)(short)ps.ReadU16(c.S1 + 0x8A); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S1 + 0x8A), c.A0);
                                    ps.WriteU16(c.S1 + 0x90, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x90), c.V0);
                                    ps.WriteU16(c.S1 + 0x92, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.S1 + 0x92), c.V1);
                                    settled = true;
                                    // In this case SwapInController runs at once, and 0x7C is
                                    // cleared so the rebuilt animation restarts its timer at the
                                    // next test of 0x7C.
                                    if (c.A0 != 0)
                                    {
                                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                        c.RA = 0x80044774; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                        SwapInController__23tScreenControllerConfig(c, m);
                                        ps.WriteU16(c.S1 + 0x7C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x7C), 0u);
                                        clearKey = true;
                                    }
                                }
                            }
                        }
                    }
                    // Any request still unsettled is consumed here. A pending 0x70 is cleared, and
                    // the halfword at 0x8A is taken as the swap condition. Otherwise, 0x72 with
                    // direction 1 is cleared the same way. A request that fits neither case stays
                    // pending.
                    if (!settled)
                    {
                        if (!released)
                        {
                            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x70); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x70), c.V0);
                            released = c.V0 != 0;
                        }
                        if (released)
                        {
                            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x8A); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8A), c.V0);
                            ps.WriteU16(c.S1 + 0x70, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x70), 0u);
                        }
                        else
                        {
                            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x72); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x72), c.V0);
                            if (c.V0 == 0)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x8A); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8A), c.V0);
                                    ps.WriteU16(c.S1 + 0x72, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x72), 0u);
                                    released = true;
                                }
                            }
                        }
                        // swapIn needs a consumed request and a nonzero 0x8A. V0 holds 0x8A's
                        // value on both release paths.
                        swapIn = released && c.V0 != 0;
                    }
                    if (swapIn)
                    {
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x800447D0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        SwapInController__23tScreenControllerConfig(c, m);
                        clearKey = true;
                    }
                    // Clearing 0x8A after SwapInController makes each swap fire only once per key.
                    if (clearKey)
                    {
                        ps.WriteU16(c.S1 + 0x8A, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x8A), 0u);
                    }

                    bool argsReady = false, idle = false;
                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8C), c.V0);
                    // A nonzero direction means the keypoint animation is running. It is advanced
                    // by elapsed time, measured against the global word at 0x8013EF8C (0x80140000
                    // - 0x1074).
                    if (c.V0 != 0)
                    {
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x7C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x7C), c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            // On the first frame of an animation (0x7C is zero): the current time
                            // is stored in the word at 0x78, 0x7C becomes 1, and the sound-played
                            // flag word at 0x168 is cleared.
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V1 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 - 0x1074), c.V1);
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU16(c.S1 + 0x7C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x7C), c.V0);
                            ps.WriteU32(c.S1 + 0x168, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 0x168), 0u);
                            ps.WriteU32(c.S1 + 0x78, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S1 + 0x78), c.V1);
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        c.V0 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x1074), c.V0);
                        c.V1 = ps.ReadU32(c.S1 + 0x78); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x78), c.V1);
                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        // Sound is only considered once at least 11 time units have passed since
                        // the start.
                        prev = c.V0; c.V0 = ((int)c.V0 < 11) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)11, c.V0, prev);
                        if (c.V0 != 0)
                        {
                            c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // Sound 15 plays through AudioCmn_PlayFESFX once per animation, and
                            // only for direction 1. S0 (equal to 1) is stored in 0x168 afterwards
                            // so later frames skip it.
                            c.V0 = ps.ReadU32(c.S1 + 0x168); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x168), c.V0);
                            if (c.V0 == 0)
                            {
                                c.S0 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(16, (c.S1 + 0x8C), c.S0);
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.S0 == c.V0)
                                {
                                    c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.A0 = 15; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    c.RA = 0x80044850; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                                    ps.WriteU32(c.S1 + 0x168, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.S1 + 0x168), c.S0);
                                    c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                }
                            }
                        }
                        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x1074), c.V0);
                        c.V1 = ps.ReadU32(c.S1 + 0x78); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x78), c.V1);
                        // Elapsed / 6, truncated toward zero: HI of elapsed * 0x2AAAAAAB, minus
                        // the sign word. Elapsed 30 gives HI 5, and 11 gives 1. For -7, HI is -2,
                        // and subtracting the sign word -1 gives -1.
                        prev = c.A0; c.A0 = c.A0 | 0xAAAB; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xAAAB, c.A0, prev);
                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        lhs = c.V0; rhs = c.A0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                        prev = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                        c.T1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                        c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                        lhs = c.T1; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, lhs, rhs);
                        // Current = start + steps * direction, stored as 16 bits at 0x92. For
                        // example, start 10, direction -1 and elapsed 30 give 10 - 5 = 5.
                        lhs = c.V0; rhs = c.V1; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                        c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x90); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S1 + 0x90), c.A1);
                        c.V0 = ps.ReadU16(c.S1 + 0x8E); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x8E), c.V0);
                        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                        lhs = c.V0; rhs = c.T1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, lhs, rhs);
                        ps.WriteU16(c.S1 + 0x92, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x92), c.V0);
                        prev = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                        prev = c.V0; c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
                        // The animation arrives when it overshoots in its own direction: direction
                        // 1 with current > target, or direction -1 with current < target. Being
                        // equal to the target does not count.
                        lhs = c.A1; rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
                        bool arrived = false;
                        if (c.V0 == 0)
                        {
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            arrived = c.V1 == c.V0;
                        }
                        if (!arrived)
                        {
                            lhs = c.A0; rhs = c.A1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                                arrived = c.V1 == c.V0;
                            }
                        }
                        // On arrival, current snaps to target and 0x7C is cleared. Clearing 0x7C
                        // also ends the animation a few steps down. For direction 1, the halfword
                        // at 0xA8 is set to 128 and the one at 0xAC to 0.
                        if (arrived)
                        {
                            c.V0 = ps.ReadU16(c.S1 + 0x90); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x90), c.V0);
                            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                            ps.WriteU16(c.S1 + 0x7C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x7C), 0u);
                            ps.WriteU16(c.S1 + 0x92, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x92), c.V0);
                            c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU16(c.S1 + 0xAC, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0xAC), 0u);
                                ps.WriteU16(c.S1 + 0xA8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0xA8), c.V0);
                            }
                        }
                        // Progress out of 128 = (current - start) * 128 / (target - start), using
                        // the same guarded division. For example, start 10, target 20 and current
                        // 15 give 640 / 10 = 64. Equal start and target give a zero divisor and
                        // Bios.Break.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x92); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x92), c.V0);
                        c.A0 = (uint)(short)ps.ReadU16(c.S1 + 0x8E); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S1 + 0x8E), c.A0);
                        c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x90); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x90), c.V1);
                        lhs = c.V0; rhs = c.A0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
                        prev = c.V0; c.V0 = c.V0 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 7, c.V0, prev);
                        lhs = c.V1; rhs = c.A0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, lhs, rhs);
                        if (c.V1 != 0)
                        {
                            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; }
                            else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
                        }
                        if (Pgxp.CpuTracking) PgxpCpu.Div(2, 3, c.HI, c.LO, c.V0, c.V1, true);
                        if (c.V1 == 0)
                        {
                            Bios.Break(c, m);
                        }
                        c.At = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
                        if (c.V1 != c.At)
                        {
                            c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                        }
                        else
                        {
                            c.At = 0x80000000; if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                            if (c.V0 == c.At)
                            {
                                Bios.Break(c, m);
                            }
                        }
                        c.V0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
                        c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                        // S0 = |progress| * 2, doubled again when the word at 0x164 is nonzero,
                        // then capped at 128. For example, 20 becomes 40 (or 80 with the
                        // doubling), and 64 becomes 128.
                        if ((int)c.V0 < 0)
                        {
                            rhs = c.S0; c.S0 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 0, 16, c.S0, 0u, rhs);
                        }
                        c.V0 = ps.ReadU32(c.S1 + 0x164); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x164), c.V0);
                        prev = c.S0; c.S0 = c.S0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, prev);
                        if (c.V0 != 0)
                        {
                            prev = c.S0; c.S0 = c.S0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 1, c.S0, prev);
                        }
                        prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                        if (c.V0 == 0)
                        {
                            c.S0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        }
                        c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x8C); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x8C), c.V1);
                        c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Direction 1 inverts the value, so it runs from 128 down. For example, 40
                        // becomes 88.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            lhs = c.V0; rhs = c.S0; c.S0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 16, c.S0, lhs, rhs);
                        }
                        // 0x7C is zero here only after arrival this frame. Clearing 0x8C then
                        // makes the next frame take the idle paths.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x7C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x7C), c.V0);
                        if (c.V0 == 0)
                        {
                            ps.WriteU16(c.S1 + 0x8C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x8C), 0u);
                        }
                        c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x92); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S1 + 0x92), c.A1);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x800449A0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // CalcAnimFrame maps the current value to a frame number.
                        // ActualDrawController then receives (this, frame, S0) with A3 copied from
                        // A2, which is also S0.
                        CalcAnimFrame__23tScreenControllerConfigi(c, m);
                        c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                        c.A2 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                    }
                    else
                    {
                        // A second animation is gated by the halfword at 0x7E. Its fields are:
                        // 0x78 start time, 0x7C started flag, 0x80 current, 0x82 start, 0x84
                        // target and 0x86 direction. Unlike the first animation, sound 15 plays on
                        // its very first frame.
                        c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x7E); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x7E), c.V0);
                        if (c.V0 != 0)
                        {
                            c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x7C); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x7C), c.V0);
                            if (c.V0 != 0)
                            {
                                c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            }
                            else
                            {
                                c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = 15; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.RA = 0x800449D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
                                c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 - 0x1074), c.V1);
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                ps.WriteU16(c.S1 + 0x7C, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x7C), c.V0);
                                ps.WriteU32(c.S1 + 0x78, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S1 + 0x78), c.V1);
                                c.A0 = 0x2AAA0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            }
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.V0 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 0x1074), c.V0);
                            c.V1 = ps.ReadU32(c.S1 + 0x78); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x78), c.V1);
                            // Current = start + (elapsed / 6) * direction, stored at 0x80, using
                            // the same reciprocal multiply as above.
                            prev = c.A0; c.A0 = c.A0 | 0xAAAB; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)0xAAAB, c.A0, prev);
                            lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                            lhs = c.V0; rhs = c.A0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 4, c.HI, c.LO, lhs, rhs, true);
                            prev = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                            c.T1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
                            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x86); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x86), c.V1);
                            lhs = c.T1; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 9, 2, c.V0, lhs, rhs);
                            lhs = c.V0; rhs = c.V1; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                            c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x84); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S1 + 0x84), c.A1);
                            c.V0 = ps.ReadU16(c.S1 + 0x82); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x82), c.V0);
                            c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                            lhs = c.V0; rhs = c.T1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, lhs, rhs);
                            ps.WriteU16(c.S1 + 0x80, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x80), c.V0);
                            prev = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                            prev = c.V0; c.A0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, prev);
                            // Same overshoot rule as above, against the target at 0x84 and the
                            // direction at 0x86.
                            lhs = c.A1; rhs = c.A0; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 4, c.V0, lhs, rhs);
                            bool arrived = false;
                            if (c.V0 == 0)
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                arrived = c.V1 == c.V0;
                            }
                            if (!arrived)
                            {
                                lhs = c.A0; rhs = c.A1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 5, c.V0, lhs, rhs);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x86); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x86), c.V1);
                                    if (c.V1 == c.V0)
                                    {
                                        c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        arrived = true;
                                    }
                                }
                            }
                            // On arrival, both 0x7E and 0x7C are cleared, so this animation stops,
                            // and the current value snaps to the target.
                            if (arrived)
                            {
                                c.V0 = ps.ReadU16(c.S1 + 0x84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x84), c.V0);
                                ps.WriteU16(c.S1 + 0x7E, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x7E), 0u);
                                ps.WriteU16(c.S1 + 0x7C, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0x7C), 0u);
                                ps.WriteU16(c.S1 + 0x80, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0x80), c.V0);
                            }
                            c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // Elapsed time goes through __floatsisf to become a float, which is
                            // kept in S0 across the next soft-float call.
                            c.A0 = ps.ReadU32(c.V0 - 0x1074); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0 - 0x1074), c.A0);
                            c.V0 = ps.ReadU32(c.S1 + 0x78); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x78), c.V0);
                            lhs = c.A0; rhs = c.V0; c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, lhs, rhs);
                            c.RA = 0x80044A8C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.__floatsisf(c, m);
                            c.A0 = (uint)(short)ps.ReadU16(c.S1 + 0x84); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S1 + 0x84), c.A0);
                            c.V1 = (uint)(short)ps.ReadU16(c.S1 + 0x82); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S1 + 0x82), c.V1);
                            c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x86); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S1 + 0x86), c.A1);
                            // Denominator = (target - start) * direction * 6. Direction times 3
                            // (A1 * 2 + A1) is doubled. For example, start 0, target 10 and
                            // direction 1 give 60.
                            lhs = c.A0; rhs = c.V1; c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                            prev = c.A1; c.V1 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, prev);
                            lhs = c.V1; rhs = c.A1; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
                            prev = c.V1; c.V1 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, prev);
                            lhs = c.A0; rhs = c.V1; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, lhs, rhs, true);
                            c.A0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 0x80044AB8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Fade = elapsed / denominator, widened to double and multiplied by
                            // the double formed by A2 = 0 and A3 = 0x40700000, which is 256.0.
                            // __fixdfsi converts the result back to int. For example, 30 / 60
                            // gives 0.5, which becomes 128.
                            nfs4_nfs4.__floatsisf(c, m);
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.RA = 0x80044AC4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.__divsf3(c, m);
                            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            c.RA = 0x80044ACC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.__extendsfdf2(c, m);
                            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A3 = 0x40700000; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                            c.RA = 0x80044AE0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.__muldf3(c, m);
                            c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                            c.A1 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                            c.RA = 0x80044AEC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.__fixdfsi(c, m);
                            c.S0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                            // The fade becomes a triangle. Values above 256 become 256. Values
                            // above 128 are mirrored to 256 - value. Then 10 is added, negatives
                            // become 0, and the result is capped at 128. For example, 128 gives
                            // 138, capped to 128. 200 gives 56, then 66. 256 gives 0, then 10.
                            prev = c.S0; c.V0 = ((int)c.S0 < 257) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)257, c.V0, prev);
                            if (c.V0 != 0)
                            {
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                            }
                            else
                            {
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                                c.S0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 256; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                lhs = c.V0; rhs = c.S0; c.S0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 16, c.S0, lhs, rhs);
                            }
                            prev = c.S0; c.S0 = c.S0 + 10; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)10, c.S0, prev);
                            if ((int)c.S0 >= 0)
                            {
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                            }
                            else
                            {
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                                prev = c.S0; c.V0 = ((int)c.S0 < 129) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)129, c.V0, prev);
                            }
                            if (c.V0 == 0)
                            {
                                c.S0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            }
                            c.A1 = (uint)(short)ps.ReadU16(c.S1 + 0x80); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (c.S1 + 0x80), c.A1);
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 0x80044B3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // This path calls ActualDrawController(this, frame, 0, fade).
                            // argsReady keeps A3 from being overwritten with A2 further down.
                            CalcAnimFrame__23tScreenControllerConfigi(c, m);
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                            c.A3 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
                            argsReady = true;
                        }
                        else
                        {
                            c.V0 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            prev = c.V0; c.V0 = c.V0 - 5; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), c.V0, prev);
                            prev = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
                            // With no animation running, modes 5 and 6 draw a tinted shape first,
                            // and the stick frame is chosen after that.
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 + 0x1EE0), c.V1);
                                c.V0 = ps.ReadU32(c.V1 + 0x2D2C); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2D2C), c.V0);
                                // A0 defaults to 0, which means no shape, unless a tint check
                                // below sets it. The left check passes when the word at +0x2D2C or
                                // +0x2D70 of the global block is nonzero.
                                bool tintLeft = true;
                                if (c.V0 != 0)
                                {
                                    c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                }
                                else
                                {
                                    c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                    c.V0 = ps.ReadU32(c.V1 + 0x2D70); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2D70), c.V0);
                                    tintLeft = c.V0 != 0;
                                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                if (tintLeft)
                                {
                                    c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    // The per-slot records are 32 bytes each, starting at
                                    // 0x8013FBA4 (0x80140000 - 0x45C), and are indexed by the word
                                    // at this+0x178. The left check reads bytes 10 and 11 of the
                                    // record.
                                    prev = c.V0; c.V0 = c.V0 - 0x45C; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x45C), c.V0, prev);
                                    c.V1 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x178), c.V1);
                                    c.A0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    prev = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                                    lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    c.V0 = ps.ReadU8(c.V1 + 11); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ps.ReadU8(c.V1 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    // Both bytes are turned into deflections around 128, and the
                                    // one with the larger magnitude is kept. On a tie, byte 11's
                                    // deflection is kept. For example, byte 11 = 100 gives 28 and
                                    // byte 10 = 20 gives 108, so 108 is kept.
                                    lhs = c.A0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                    lhs = c.A0; rhs = c.V1; c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                                    c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                    if ((int)c.A0 < 0)
                                    {
                                        rhs = c.V1; c.V1 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                                    }
                                    if ((int)c.V0 < 0)
                                    {
                                        rhs = c.V0; c.V0 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                                    }
                                    lhs = c.V0; rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                    if (c.V0 != 0)
                                    {
                                        c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                    }
                                    prev = c.A1; c.A0 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 16, c.A0, prev);
                                    prev = c.A0; c.V1 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, prev);
                                    // Shape = 36 + |d| / 13 for a negative deflection, or 26 + d /
                                    // 13 otherwise. The division uses HI of d * 0x4EC4EC4F,
                                    // shifted right by 2. For example, d = 108 gives 8, so 34. d =
                                    // -28 gives 2, so 38.
                                    if ((int)c.V1 < 0)
                                    {
                                        c.V0 = 0x4EC40000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0; c.V0 = c.V0 | 0xEC4F; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0xEC4F, c.V0, prev);
                                        rhs = c.V1; c.V1 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                                        lhs = c.V1; rhs = c.V0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V0 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, prev);
                                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        prev = c.V0; c.A0 = c.V0 + 36; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)36, c.A0, prev);
                                    }
                                    else
                                    {
                                        c.V0 = 0x4EC40000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0; c.V0 = c.V0 | 0xEC4F; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0xEC4F, c.V0, prev);
                                        lhs = c.V1; rhs = c.V0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.A0; c.V1 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V0 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, prev);
                                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        prev = c.V0; c.A0 = c.V0 + 26; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)26, c.A0, prev);
                                    }
                                    c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                c.V1 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 + 0x1EE0), c.V1);
                                c.V0 = ps.ReadU32(c.V1 + 0x2CA4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2CA4), c.V0);
                                // The right check uses the words at +0x2CA4 and +0x2CE8. When it
                                // passes, its result replaces whatever the left check produced.
                                bool tintRight = true;
                                if (c.V0 != 0)
                                {
                                    c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = ps.ReadU32(c.V1 + 0x2CE8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2CE8), c.V0);
                                    tintRight = c.V0 != 0;
                                    c.V0 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                }
                                if (tintRight)
                                {
                                    prev = c.V0; c.V0 = c.V0 - 0x45C; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-0x45C), c.V0, prev);
                                    c.V1 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 0x178), c.V1);
                                    c.A0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    prev = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, prev);
                                    lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                                    // Same steps as the left check, but with bytes 9 and 8 of the
                                    // record, and bases 56 (negative deflection) and 46.
                                    c.V0 = ps.ReadU8(c.V1 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ps.ReadU8(c.V1 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    lhs = c.A0; rhs = c.V0; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);
                                    c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                                    lhs = c.A0; rhs = c.V1; c.A0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, lhs, rhs);
                                    c.V1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
                                    if ((int)c.A0 < 0)
                                    {
                                        rhs = c.V1; c.V1 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                                    }
                                    if ((int)c.V0 < 0)
                                    {
                                        rhs = c.V0; c.V0 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, rhs);
                                    }
                                    lhs = c.V0; rhs = c.V1; c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs, rhs);
                                    if (c.V0 != 0)
                                    {
                                        c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                                    }
                                    prev = c.A1; c.A0 = c.A1 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 5, 16, c.A0, prev);
                                    prev = c.A0; c.V1 = (uint)((int)c.A0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 16, c.V1, prev);
                                    if ((int)c.V1 < 0)
                                    {
                                        c.V0 = 0x4EC40000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0; c.V0 = c.V0 | 0xEC4F; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0xEC4F, c.V0, prev);
                                        rhs = c.V1; c.V1 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0u, rhs);
                                        lhs = c.V1; rhs = c.V0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V0 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, prev);
                                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        prev = c.V0; c.A0 = c.V0 + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)56, c.A0, prev);
                                    }
                                    else
                                    {
                                        c.V0 = 0x4EC40000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0; c.V0 = c.V0 | 0xEC4F; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0xEC4F, c.V0, prev);
                                        lhs = c.V1; rhs = c.V0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.A0; c.V1 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 31, c.V1, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V0 = (uint)((int)c.T0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, prev);
                                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        prev = c.V0; c.A0 = c.V0 + 46; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)46, c.A0, prev);
                                    }
                                }
                                // Only the low 8 bits are used as the shape number. Zero skips the
                                // draw.
                                prev = c.A0; c.A0 = c.A0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)255, c.A0, prev);
                                if (c.A0 == 0)
                                {
                                    c.V1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    prev = c.V1; c.V1 = c.V1 + 0x2568; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)0x2568, c.V1, prev);
                                    // DrawShapeExtended(shape, 1536, x, y, 0, 0, SP+0x20). x and y
                                    // come from the same byte-pair table at 0x80052568 as the
                                    // halos, but indexed by the halfword at 0x96 rather than by
                                    // the mode.
                                    c.V0 = (uint)(short)ps.ReadU16(c.S1 + 0x96); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S1 + 0x96), c.V0);
                                    c.A1 = 1536; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    prev = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                                    lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    c.A2 = ps.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                                    c.A3 = ps.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                    prev = c.SP; c.V0 = c.SP + 0x20; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)0x20, c.V0, prev);
                                    ps.WriteU32(c.SP + 0x10, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 0x10), 0u);
                                    ps.WriteU32(c.SP + 0x14, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 0x14), 0u);
                                    ps.WriteU32(c.SP + 0x18, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x18), c.V0);
                                    c.RA = 0x80044D3C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
                                }
                            }
                            // (mode - 1) < 2 as an unsigned test holds only for modes 1 and 2.
                            // Every other mode, including 0, becomes idle. Modes 1 and 2 are also
                            // idle when the words at +0x2DB4 and +0x2DF8 of the global block are
                            // both zero.
                            c.A1 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                            prev = c.A1; c.V0 = c.A1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-1), c.V0, prev);
                            prev = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prev);
                            if (c.V0 == 0)
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                idle = true;
                            }
                            else
                            {
                                c.V0 = 0x80050000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V1 = ps.ReadU32(c.V0 + 0x1EE0); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.V0 + 0x1EE0), c.V1);
                                c.V0 = ps.ReadU32(c.V1 + 0x2DB4); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2DB4), c.V0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = ps.ReadU32(c.V1 + 0x2DF8); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V1 + 0x2DF8), c.V0);
                                    idle = c.V0 == 0;
                                }
                                if (!idle)
                                {
                                    c.V1 = 0x80140000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                    c.V0 = ps.ReadU32(c.S1 + 0x178); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S1 + 0x178), c.V0);
                                    prev = c.V1; c.V1 = c.V1 - 0x45C; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-0x45C), c.V1, prev);
                                    prev = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, prev);
                                    lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                                    // The stick byte at +8 of the same 32-byte record is centered
                                    // by subtracting 128, giving d in -128..127.
                                    c.V0 = ps.ReadU8(c.V0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    prev = c.V0; c.A0 = c.V0 - 128; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)(-128), c.A0, prev);
                                    prev = c.A0; c.V0 = ((int)c.A0 < 11) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)11, c.V0, prev);
                                    bool inDeadZone = false, modeTwo = false;
                                    // d from -10 to 10 is the dead zone. For d of 11 or more, the
                                    // base is 26 (2 in mode 2). For d of -11 or less, d is negated
                                    // and the base is 35 (16 in mode 2). The mode is compared
                                    // through its low byte.
                                    if (c.V0 != 0)
                                    {
                                        prev = c.A0; c.V0 = ((int)c.A0 < -10) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(-10), c.V0, prev);
                                        if (c.V0 == 0)
                                        {
                                            c.A2 = 35; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                            inDeadZone = true;
                                        }
                                        else
                                        {
                                            c.A2 = 35; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                            prev = c.A1; c.V0 = c.A1 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)255, c.V0, prev);
                                            c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            rhs = c.A0; c.A0 = 0u - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 4, c.A0, 0u, rhs);
                                            if (c.V0 == c.V1)
                                            {
                                                c.A2 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                                modeTwo = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        prev = c.A0; c.V0 = ((int)c.A0 < -10) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(-10), c.V0, prev);
                                        prev = c.A1; c.V0 = c.A1 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 5, (ushort)255, c.V0, prev);
                                        c.V1 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                        c.A2 = 26; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                        if (c.V0 == c.V1)
                                        {
                                            c.A2 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
                                            modeTwo = true;
                                        }
                                    }
                                    if (inDeadZone)
                                    {
                                        // In the dead zone, A1 = 1 when the mode is 2, and 0
                                        // otherwise. This is done by XOR with 2, then an unsigned
                                        // less-than-1 test.
                                        prev = c.A1; c.V0 = c.A1 ^ 2; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 5, (ushort)2, c.V0, prev);
                                        prev = c.V0; c.A1 = (c.V0 < 1u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(5, 2, (ushort)1, c.A1, prev);
                                    }
                                    else if (modeTwo)
                                    {
                                        // Mode 2: frame = base + 13 * d / 129, using HI of 13d *
                                        // 0x0FE03F81 shifted right by 3. For example, d = 127
                                        // gives 1651 / 129 = 12, so 14. A left deflection of 128
                                        // gives 16 + 12 = 28.
                                        RecompOne.Runtime.Interrupts.Poll(c, m);
                                        c.V1 = 0x0FE00000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                        prev = c.V1; c.V1 = c.V1 | 0x3F81; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0x3F81, c.V1, prev);
                                        prev = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);
                                        lhs = c.V0; rhs = c.A0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                        prev = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                                        lhs = c.V0; rhs = c.A0; c.V0 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                                        lhs = c.V0; rhs = c.V1; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V1 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 8, 3, c.V1, prev);
                                        lhs = c.V1; rhs = c.V0; c.V1 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                                        lhs = c.A2; rhs = c.V1; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 3, c.A1, lhs, rhs);
                                    }
                                    else
                                    {
                                        // Other modes: frame = base + 8 * d / 129. For example, d
                                        // = 127 gives 1016 / 129 = 7, so 33. A left deflection of
                                        // 128 gives 35 + 7 = 42.
                                        c.V0 = 0x0FE00000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                        prev = c.V0; c.V0 = c.V0 | 0x3F81; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x3F81, c.V0, prev);
                                        prev = c.A0; c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, prev);
                                        lhs = c.V1; rhs = c.V0; prod = (long)(int)lhs * (long)(int)rhs; c.LO = (uint)prod; c.HI = (uint)(prod >> 32);
                                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, true);
                                        prev = c.V1; c.V1 = (uint)((int)c.V1 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, prev);
                                        c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                                        prev = c.T0; c.V0 = (uint)((int)c.T0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 3, c.V0, prev);
                                        lhs = c.V0; rhs = c.V1; c.V0 = lhs - rhs; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                                        lhs = c.A2; rhs = c.V0; c.A1 = lhs + rhs; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 2, c.A1, lhs, rhs);
                                    }
                                    c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    // A2 is reset to 0, so the base only feeds the frame number.
                                    // A3 then copies this 0 below.
                                    c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                }
                            }
                        }
                    }

                    if (!idle)
                    {
                        // Only the second animation path has already placed its fade in A3. The
                        // keypoint and stick paths pass A3 = A2.
                        if (!argsReady)
                        {
                            c.A3 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 6, c.A3);
                        }
                        // Animated and stick draws pass 0 for both stack arguments, so the shake
                        // offsets apply only to the idle draw.
                        ps.WriteU32(c.SP + 0x10, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 0x10), 0u);
                        ps.WriteU32(c.SP + 0x14, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.SP + 0x14), 0u);
                        c.RA = 0x80044E5C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        ActualDrawController__23tScreenControllerConfigiiiii(c, m);
                    }
                    else
                    {
                        c.V0 = ps.ReadU8(c.S1 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // In the idle case with a nonzero mode, frame 0 is drawn with the two
                        // offsets, sign-extended from 16 bits, as the stack arguments at 0x10 and
                        // 0x14.
                        if (c.V0 != 0)
                        {
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);
                            c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
                            prev = c.S6; c.V0 = c.S6 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 22, 16, c.V0, prev);
                            prev = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                            ps.WriteU32(c.SP + 0x10, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x10), c.V0);
                            prev = c.S5; c.V0 = c.S5 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 21, 16, c.V0, prev);
                            prev = c.V0; c.V0 = (uint)((int)c.V0 >> 16); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                            ps.WriteU32(c.SP + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 0x14), c.V0);
                            c.RA = 0x80044E9C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            ActualDrawController__23tScreenControllerConfigiiiii(c, m);
                        }
                        else
                        {
                            // Mode 0 draws nothing. It clears the byte at 0x6E and sets the
                            // halfword at 0xA8 to 128 and the one at 0xAC to 0, the same values an
                            // arrival with direction 1 writes.
                            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU8(c.S1 + 0x6E, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x6E, 0u);
                            ps.WriteU16(c.S1 + 0xA8, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S1 + 0xA8), c.V0);
                            ps.WriteU16(c.S1 + 0xAC, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 0xAC), 0u);
                        }
                    }
                }
            }

            // restore callee-saved regs
            c.RA = ps.ReadU32(c.SP + 0x54); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 0x54), c.RA);
            // No branch returns early, so every path reaches this restore. S0–S6 and RA are
            // reloaded from the same offsets they were saved to.
            c.S6 = ps.ReadU32(c.SP + 0x50); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 0x50), c.S6);
            c.S5 = ps.ReadU32(c.SP + 0x4C); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 0x4C), c.S5);
            c.S4 = ps.ReadU32(c.SP + 0x48); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 0x48), c.S4);
            c.S3 = ps.ReadU32(c.SP + 0x44); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 0x44), c.S3);
            c.S2 = ps.ReadU32(c.SP + 0x40); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 0x40), c.S2);
            c.S1 = ps.ReadU32(c.SP + 0x3C); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 0x3C), c.S1);
            c.S0 = ps.ReadU32(c.SP + 0x38); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 0x38), c.S0);
            // Releasing the 0x58-byte frame returns SP to the value held in sp0.
            prev = c.SP; c.SP = c.SP + 0x58; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)0x58, c.SP, prev);
        }
    }
}
