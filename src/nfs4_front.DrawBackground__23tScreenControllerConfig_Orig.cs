/*
 * Draws a screen background for the object passed in A0, which is kept in S0 throughout. It
 * follows a global pointer to a second object, halves a value read from it and caps the result at
 * 128 to use as a scale. It checks whether a transition on that object has finished, and runs two
 * one-time setup blocks that call AnimKeyPoints and fill halfwords at offsets 140 to 148. It may
 * then call SetCurrentController and CheckConfigs, may call DrawController, and finally scales
 * twelve shapes with the capped value. The flags at offsets 156, 160 and 164 are only ever set to
 * 1 here, so each latch stays set across later calls.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

using static RecompOne.Runtime.Interrupts;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using RecompOne.Runtime.Modding;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Works on guest state in CpuContext and memory through PSMemory. After each register change,
    /// when CpuTracking is set, a tracking call records the same step, passing the register numbers
    /// and the new value. Those calls never change the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void DrawBackground__23tScreenControllerConfig_Orig(CpuContext c, IMemory m)
    {
        // The cast needs m to be a PSMemory; any other IMemory throws InvalidCastException here.
        PSMemory b = (PSMemory)(m);
        c.V0 = 0x80050000;
        if (CpuTracking)
        {
            Lui(2, c.V0);
        }
        // Loads the global pointer stored at 0x80050000 + 7904. The same address is read again
        // later, because the calls in between overwrite the registers.
        c.V0 = b.ReadU32(c.V0 + 7904);
        if (CpuTracking)
        {
            Lw(2, c.V0 + 7904, c.V0);
        }
        uint r29 = c.SP;
        // Opens a 48-byte frame. S0, S1 and RA are saved at 32, 36 and 40. Offsets 16 to 24 hold
        // the stack arguments for ScaleShapeExtended in the loop.
        c.SP = c.SP - 48;
        if (CpuTracking)
        {
            Addi(29, 29, unchecked((short)((ushort)65488)), c.SP, r29);
        }
        b.WriteU32(c.SP + 32, c.S0);
        if (CpuTracking)
        {
            Sw(16, c.SP + 32, c.S0);
        }
        // Keeps the incoming object pointer in S0 so it survives the calls below, which are given
        // different values in A0.
        c.S0 = c.A0;
        if (CpuTracking)
        {
            Move(16, 4, c.S0);
        }
        b.WriteU32(c.SP + 40, c.RA);
        if (CpuTracking)
        {
            Sw(31, c.SP + 40, c.RA);
        }
        b.WriteU32(c.SP + 36, c.S1);
        if (CpuTracking)
        {
            Sw(17, c.SP + 36, c.S1);
        }
        uint r2 = c.V0;
        // A0 now points 11116 bytes into the global object. It is left unchanged so that the first
        // TransitionIsFinished call receives it.
        c.A0 = c.V0 + 11116;
        if (CpuTracking)
        {
            Addi(4, 2, unchecked((short)((ushort)11116)), c.A0, r2);
        }
        c.V0 = b.ReadU32(c.A0 + 116);
        if (CpuTracking)
        {
            Lw(2, c.A0 + 116, c.V0);
        }
        uint r31 = c.V0;
        // Arithmetic shift halves the value and rounds toward negative infinity: 300 gives 150,
        // and -5 gives -3.
        c.V0 = unchecked((uint)(((int)(c.V0)) >> 1));
        if (CpuTracking)
        {
            Sra(2, 2, 1, c.V0, r31);
        }
        c.S1 = c.V0;
        if (CpuTracking)
        {
            Move(17, 2, c.S1);
        }
        uint r30 = c.V0;
        c.V0 = (c.V0 << 16);
        if (CpuTracking)
        {
            Sll(2, 2, 16, c.V0, r30);
        }
        uint r153 = c.V0;
        // Sign-extends the low 16 bits so the comparison below works on a signed halfword. For
        // example, 150 stays 150, and 0x12345 becomes 0x2345.
        c.V0 = unchecked((uint)(((int)(c.V0)) >> 16));
        if (CpuTracking)
        {
            Sra(2, 2, 16, c.V0, r153);
        }
        uint r156 = c.V0;
        c.V0 = unchecked(((((int)(c.V0)) < ((int)(unchecked((short)((ushort)129))))) ? 1u : 0u));
        if (CpuTracking)
        {
            Slti(2, 2, unchecked((short)((ushort)129)), c.V0, r156);
        }
        // Caps the scale. If the halved value is 150, the test 150 < 129 fails and S1 becomes 128.
        // If it is 50, S1 stays 50. Negative values are left as they are.
        if (c.V0 == 0)
        {
            c.S1 = 128;
            if (CpuTracking)
            {
                Const(17, c.S1);
            }
        }
        c.V0 = b.ReadU32(c.S0 + 156);
        if (CpuTracking)
        {
            Lw(2, c.S0 + 156, c.V0);
        }
        // Offset 156 latches that the transition has finished. Once it is set,
        // TransitionIsFinished is not called on this path again.
        if (c.V0 != 0)
        {
            uint r161 = c.S1;
            c.V0 = (c.S1 << 16);
            if (CpuTracking)
            {
                Sll(2, 17, 16, c.V0, r161);
            }
        }
        else
        {
            uint r162 = c.S1;
            c.V0 = (c.S1 << 16);
            if (CpuTracking)
            {
                Sll(2, 17, 16, c.V0, r162);
            }
            // RA is loaded with the return address the callee would use, so the guest state
            // matches a real call.
            c.RA = 0x80045288;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            TransitionIsFinished__12tOptionsMenu(c, m);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 1;
                if (CpuTracking)
                {
                    Const(2, c.V0);
                }
                // A nonzero result latches offset 156 to 1. A zero result leaves it clear, so the
                // check repeats on the next call.
                b.WriteU32(c.S0 + 156, c.V0);
                if (CpuTracking)
                {
                    Sw(2, c.S0 + 156, c.V0);
                }
            }
            uint r172 = c.S1;
            c.V0 = (c.S1 << 16);
            if (CpuTracking)
            {
                Sll(2, 17, 16, c.V0, r172);
            }
        }
        uint r173 = c.V0;
        c.V0 = unchecked((uint)(((int)(c.V0)) >> 16));
        if (CpuTracking)
        {
            Sra(2, 2, 16, c.V0, r173);
        }
        uint r175 = c.V0;
        // Repeats the 129 test on S1's low half. Every path below leaves 0x80050000 in V0, which
        // is needed for the global pointer read that follows the branch.
        c.V0 = unchecked(((((int)(c.V0)) < ((int)(unchecked((short)((ushort)129))))) ? 1u : 0u));
        if (CpuTracking)
        {
            Slti(2, 2, unchecked((short)((ushort)129)), c.V0, r175);
        }
        if (c.V0 == 0)
        {
            c.V0 = 0x80050000;
            if (CpuTracking)
            {
                Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 0x80050000;
            if (CpuTracking)
            {
                Lui(2, c.V0);
            }
            // Offset 160 marks that the first setup block has already run, so AnimKeyPoints is
            // called at most once here.
            c.V0 = b.ReadU32(c.S0 + 160);
            if (CpuTracking)
            {
                Lw(2, c.S0 + 160, c.V0);
            }
            if (c.V0 != 0)
            {
                c.V0 = 0x80050000;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 0x80050000;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
                // The byte at offset 372 gates the setup. When it is zero, the block is skipped
                // and offset 160 stays clear, so the test is repeated on later calls.
                c.V0 = b.ReadU8(c.S0 + 372);
                if (CpuTracking)
                {
                    Invalidate(2);
                }
                if (c.V0 == 0)
                {
                    c.A1 = 1;
                    if (CpuTracking)
                    {
                        Const(5, c.A1);
                    }
                }
                else
                {
                    c.A1 = 1;
                    if (CpuTracking)
                    {
                        Const(5, c.A1);
                    }
                    c.A0 = c.S0;
                    if (CpuTracking)
                    {
                        Move(4, 16, c.A0);
                    }
                    c.A2 = c.A1;
                    if (CpuTracking)
                    {
                        Move(6, 5, c.A2);
                    }
                    c.V0 = c.A1;
                    if (CpuTracking)
                    {
                        Move(2, 5, c.V0);
                    }
                    // Stores 1 into the halfword at offset 140. Only the low 16 bits of V0 are
                    // written.
                    b.WriteU16(c.S0 + 140, (ushort)c.V0);
                    if (CpuTracking)
                    {
                        Sh(2, c.S0 + 140, c.V0);
                    }
                    c.RA = 0x800452DC;
                    if (CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    // Called with (this, 1, 1). Its result in V0 is saved at offset 142 before the
                    // second call overwrites V0.
                    AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                    c.A0 = c.S0;
                    if (CpuTracking)
                    {
                        Move(4, 16, c.A0);
                    }
                    c.A1 = 1;
                    if (CpuTracking)
                    {
                        Const(5, c.A1);
                    }
                    c.A2 = 0;
                    if (CpuTracking)
                    {
                        Move(6, 0, c.A2);
                    }
                    b.WriteU16(c.S0 + 142, (ushort)c.V0);
                    if (CpuTracking)
                    {
                        Sh(2, c.S0 + 142, c.V0);
                    }
                    c.RA = 0x800452F0;
                    if (CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    // Called with (this, 1, 0). Its result goes to offset 144.
                    AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                    // Reads back the first result so it can be copied to offset 146. ReadU16
                    // zero-extends, so V1 holds 0 to 65535.
                    c.V1 = b.ReadU16(c.S0 + 142);
                    if (CpuTracking)
                    {
                        Lh(3, c.S0 + 142, c.V1);
                    }
                    c.A0 = b.ReadU8(c.S0 + 372);
                    if (CpuTracking)
                    {
                        Invalidate(4);
                    }
                    b.WriteU16(c.S0 + 144, (ushort)c.V0);
                    if (CpuTracking)
                    {
                        Sh(2, c.S0 + 144, c.V0);
                    }
                    c.V0 = 1;
                    if (CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    // Sets the latch at 160 and copies the byte at 372 into the halfword at 148.
                    b.WriteU32(c.S0 + 160, c.V0);
                    if (CpuTracking)
                    {
                        Sw(2, c.S0 + 160, c.V0);
                    }
                    b.WriteU16(c.S0 + 146, (ushort)c.V1);
                    if (CpuTracking)
                    {
                        Sh(3, c.S0 + 146, c.V1);
                    }
                    b.WriteU16(c.S0 + 148, (ushort)c.A0);
                    if (CpuTracking)
                    {
                        Sh(4, c.S0 + 148, c.A0);
                    }
                }
                c.V0 = 0x80050000;
                if (CpuTracking)
                {
                    Lui(2, c.V0);
                }
            }
        }
        // Reloads the global pointer, because the calls above may have changed A0, and points A0
        // at the same object at +11116.
        c.A0 = b.ReadU32(c.V0 + 7904);
        if (CpuTracking)
        {
            Lw(4, c.V0 + 7904, c.A0);
        }
        uint r197 = c.A0;
        c.A0 = c.A0 + 11116;
        if (CpuTracking)
        {
            Addi(4, 4, unchecked((short)((ushort)11116)), c.A0, r197);
        }
        c.RA = 0x8004531C;
        if (CpuTracking)
        {
            Const(31, c.RA);
        }
        TransitionIsFinished__12tOptionsMenu(c, m);
        uint r203 = c.V0;
        // XOR with 1 is zero only when the call returned exactly 1. A result of 0 gives 1 and
        // enters the block, while a result of 1 gives 0 and skips it.
        c.V0 = (c.V0 ^ 1);
        if (CpuTracking)
        {
            Ori(2, 2, unchecked((ushort)((ushort)1)), c.V0, r203);
        }
        // Set when offset 164 is already latched, so the config check below is skipped outright.
        bool skipConfigCheck = false;
        if (c.V0 != 0)
        {
            c.V0 = b.ReadU32(c.S0 + 156);
            if (CpuTracking)
            {
                Lw(2, c.S0 + 156, c.V0);
            }
            // This second setup block needs offset 156 set, offset 164 clear and a nonzero byte at
            // 372.
            if (c.V0 != 0)
            {
                c.V0 = b.ReadU32(c.S0 + 164);
                if (CpuTracking)
                {
                    Lw(2, c.S0 + 164, c.V0);
                }
                if (c.V0 != 0)
                {
                    skipConfigCheck = true;
                }
                else
                {
                    c.V0 = b.ReadU8(c.S0 + 372);
                    if (CpuTracking)
                    {
                        Invalidate(2);
                    }
                    if (c.V0 == 0)
                    {
                        c.A0 = c.S0;
                        if (CpuTracking)
                        {
                            Move(4, 16, c.A0);
                        }
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (CpuTracking)
                        {
                            Move(4, 16, c.A0);
                        }
                        c.A1 = 0;
                        if (CpuTracking)
                        {
                            Move(5, 0, c.A1);
                        }
                        c.A2 = 1;
                        if (CpuTracking)
                        {
                            Const(6, c.A2);
                        }
                        // Stores -1 in the halfword at 140, written as 0xFFFF.
                        c.V0 = uint.MaxValue;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        b.WriteU16(c.S0 + 140, (ushort)c.V0);
                        if (CpuTracking)
                        {
                            Sh(2, c.S0 + 140, c.V0);
                        }
                        c.RA = 0x8004536C;
                        if (CpuTracking)
                        {
                            Const(31, c.RA);
                        }
                        // Called with (this, 0, 1). The result is saved at offset 142.
                        AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                        c.A0 = c.S0;
                        if (CpuTracking)
                        {
                            Move(4, 16, c.A0);
                        }
                        c.A1 = 0;
                        if (CpuTracking)
                        {
                            Move(5, 0, c.A1);
                        }
                        c.A2 = c.A1;
                        if (CpuTracking)
                        {
                            Move(6, 5, c.A2);
                        }
                        b.WriteU16(c.S0 + 142, (ushort)c.V0);
                        if (CpuTracking)
                        {
                            Sh(2, c.S0 + 142, c.V0);
                        }
                        c.RA = 0x80045380;
                        if (CpuTracking)
                        {
                            Const(31, c.RA);
                        }
                        // Called with (this, 0, 0). The result goes to offset 144, and the 142
                        // value is copied to 146.
                        AnimKeyPoints__23tScreenControllerConfigbT1(c, m);
                        c.V1 = b.ReadU16(c.S0 + 142);
                        if (CpuTracking)
                        {
                            Lh(3, c.S0 + 142, c.V1);
                        }
                        c.A0 = b.ReadU8(c.S0 + 372);
                        if (CpuTracking)
                        {
                            Invalidate(4);
                        }
                        b.WriteU16(c.S0 + 144, (ushort)c.V0);
                        if (CpuTracking)
                        {
                            Sh(2, c.S0 + 144, c.V0);
                        }
                        c.V0 = 1;
                        if (CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        // Latches offset 164 and also writes 1 to offset 356. Because of this, the
                        // re-read of 164 below finds it set, and CheckConfigs does not run on this
                        // call.
                        b.WriteU32(c.S0 + 164, c.V0);
                        if (CpuTracking)
                        {
                            Sw(2, c.S0 + 164, c.V0);
                        }
                        b.WriteU32(c.S0 + 356, c.V0);
                        if (CpuTracking)
                        {
                            Sw(2, c.S0 + 356, c.V0);
                        }
                        b.WriteU16(c.S0 + 146, (ushort)c.V1);
                        if (CpuTracking)
                        {
                            Sh(3, c.S0 + 146, c.V1);
                        }
                        b.WriteU16(c.S0 + 148, (ushort)c.A0);
                        if (CpuTracking)
                        {
                            Sh(4, c.S0 + 148, c.A0);
                        }
                    }
                }
            }
        }
        if (!skipConfigCheck)
        {
            // Runs only while offset 164 is clear, which means the second setup block has not run
            // yet.
            c.V0 = b.ReadU32(c.S0 + 164);
            if (CpuTracking)
            {
                Lw(2, c.S0 + 164, c.V0);
            }
            if (c.V0 == 0)
            {
                c.A0 = c.S0;
                if (CpuTracking)
                {
                    Move(4, 16, c.A0);
                }
                c.A1 = 0;
                if (CpuTracking)
                {
                    Move(5, 0, c.A1);
                }
                c.RA = 0x800453BC;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                // Called with (this, 0). A0 is reloaded from S0 afterwards because the callee may
                // change A0, and CheckConfigs then receives the same object.
                SetCurrentController__23tScreenControllerConfigb(c, m);
                c.A0 = c.S0;
                if (CpuTracking)
                {
                    Move(4, 16, c.A0);
                }
                c.RA = 0x800453C4;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                CheckConfigs__23tScreenControllerConfig(c, m);
            }
        }
        // The halfword at 140 is sign-extended, so the 0xFFFF written above reads as -1, not zero.
        c.V0 = unchecked((uint)((short)b.ReadU16(c.S0 + 140)));
        if (CpuTracking)
        {
            Lh(2, c.S0 + 140, c.V0);
        }
        bool skipControllerDraw = false;
        if (c.V0 == 0)
        {
            c.V0 = b.ReadU32(c.S0 + 164);
            if (CpuTracking)
            {
                Lw(2, c.S0 + 164, c.V0);
            }
            // Skips DrawController only when offset 140 is zero and 164 is latched. With -1 at
            // 140, drawing still goes ahead.
            skipControllerDraw = c.V0 != 0;
        }
        if (!skipControllerDraw)
        {
            c.V0 = b.ReadU32(c.S0 + 160);
            if (CpuTracking)
            {
                Lw(2, c.S0 + 160, c.V0);
            }
            // DrawController runs only after the first setup block has latched offset 160.
            if (c.V0 != 0)
            {
                c.A0 = c.S0;
                if (CpuTracking)
                {
                    Move(4, 16, c.A0);
                }
                c.RA = 0x800453FC;
                if (CpuTracking)
                {
                    Const(31, c.RA);
                }
                DrawController__23tScreenControllerConfig(c, m);
            }
        }
        // S0 now counts the loop from 0. The incoming object pointer is no longer needed, and the
        // saved S0 is restored at the end.
        c.S0 = 0;
        if (CpuTracking)
        {
            Move(16, 0, c.S0);
        }
        uint r368 = c.S1;
        c.V0 = (c.S1 << 16);
        if (CpuTracking)
        {
            Sll(2, 17, 16, c.V0, r368);
        }
        uint r369 = c.V0;
        // Sign-extends S1's low 16 bits, so the scale passed below is the signed halfword checked
        // earlier.
        c.S1 = unchecked((uint)(((int)(c.V0)) >> 16));
        if (CpuTracking)
        {
            Sra(17, 2, 16, c.S1, r369);
        }
        uint r370 = c.S0;
        c.A0 = c.S0 + 10;
        if (CpuTracking)
        {
            Addi(4, 16, unchecked((short)((ushort)10)), c.A0, r370);
        }
        // Each pass calls Poll and then ScaleShapeExtended for the shape index in A0, which is the
        // counter plus 10.
        while (true)
        {
            Poll(c, m);
            c.A1 = 0;
            if (CpuTracking)
            {
                Move(5, 0, c.A1);
            }
            c.A2 = c.A1;
            if (CpuTracking)
            {
                Move(6, 5, c.A2);
            }
            c.A3 = c.A1;
            if (CpuTracking)
            {
                Move(7, 5, c.A3);
            }
            // The fifth argument, the scale, goes at SP+16, following the stack slots after the
            // four register arguments. The sixth and seventh arguments are written as zero.
            b.WriteU32(c.SP + 16, c.S1);
            if (CpuTracking)
            {
                Sw(17, c.SP + 16, c.S1);
            }
            b.WriteU32(c.SP + 20, 0);
            if (CpuTracking)
            {
                Sw(0, c.SP + 20, 0);
            }
            b.WriteU32(c.SP + 24, 0);
            if (CpuTracking)
            {
                Sw(0, c.SP + 24, 0);
            }
            c.RA = 0x80045428;
            if (CpuTracking)
            {
                Const(31, c.RA);
            }
            ScaleShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            uint r379 = c.S0;
            c.S0 = c.S0 + 1;
            if (CpuTracking)
            {
                Addi(16, 16, unchecked((short)((ushort)1)), c.S0, r379);
            }
            uint r383 = c.S0;
            // The loop ends once the counter reaches 12. Twelve calls are made, for indices 10
            // through 21.
            c.V0 = unchecked(((((int)(c.S0)) < ((int)(unchecked((short)((ushort)12))))) ? 1u : 0u));
            if (CpuTracking)
            {
                Slti(2, 16, unchecked((short)((ushort)12)), c.V0, r383);
            }
            if (c.V0 == 0)
            {
                break;
            }
            uint r384 = c.S0;
            c.A0 = c.S0 + 10;
            if (CpuTracking)
            {
                Addi(4, 16, unchecked((short)((ushort)10)), c.A0, r384);
            }
        }
        uint r386 = c.S0;
        c.A0 = c.S0 + 10;
        if (CpuTracking)
        {
            Addi(4, 16, unchecked((short)((ushort)10)), c.A0, r386);
        }
        // Restores RA, S1 and S0 from the frame and releases the 48 bytes, so the caller sees its
        // registers unchanged.
        c.RA = b.ReadU32(c.SP + 40);
        if (CpuTracking)
        {
            Lw(31, c.SP + 40, c.RA);
        }
        c.S1 = b.ReadU32(c.SP + 36);
        if (CpuTracking)
        {
            Lw(17, c.SP + 36, c.S1);
        }
        c.S0 = b.ReadU32(c.SP + 32);
        if (CpuTracking)
        {
            Lw(16, c.SP + 32, c.S0);
        }
        uint r390 = c.SP;
        c.SP = c.SP + 48;
        if (CpuTracking)
        {
            Addi(29, 29, unchecked((short)((ushort)48)), c.SP, r390);
        }
    }

    /// <summary>
    /// Dispatches through hook slot 752. If a function is stored there it runs instead, and
    /// otherwise the call goes to DrawForeground__23tScreenControllerConfig_Orig with the same
    /// context and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(752)]
    public static void DrawForeground__23tScreenControllerConfig(CpuContext c, IMemory m)
    {
        var fn = __HookSlots[752];
        if (fn != null) fn(c, m);
        else DrawForeground__23tScreenControllerConfig_Orig(c, m);
    }
}
