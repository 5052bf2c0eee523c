/*
 * Recompiled MIPS routines that work on a CpuContext register set and an IMemory image. Each
 * public entry point first checks a numbered hook slot and otherwise runs its _Orig body. The main
 * path is a text scanner: Risk_ReadNextValue__FPPc takes the address of a character cursor in A0
 * and skips bytes until IsNumChar__Fc accepts one, passing over slash-delimited stretches on the
 * way. It then copies the accepted run into a 256-byte stack buffer, zero-terminates it, passes it
 * to func_800EBA5C and stores the advanced cursor back. When Pgxp CPU tracking is on, each
 * register or memory operation is mirrored to PgxpCpu using MIPS register numbers (2 = V0, 3 = V1,
 * 4 = A0, 16-19 = S0-S3, 29 = SP, 31 = RA), and every loop polls interrupts once per pass.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(723)]
        public static void IsNumChar__Fc(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null delegate in slot 723 fully replaces the body, receiving the same context
            // and memory; the original body runs only when no hook is registered.
            var __target = __HookSlots[723];
            if (__target != null)
            {
                __target(c, m);
                return;
            }
            IsNumChar__Fc_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void IsNumChar__Fc_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Returns 1 in V0 for the ASCII bytes '0' to '9', '-' and '+', and 0 otherwise. Only
            // the low byte of A0 is examined, and on every return path A0 holds that low byte.
            uint previous;
            c.V0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 4, c.V0);
            }
            // Subtracting 48 and masking to a byte maps '0'..'9' to 0..9, while anything below '0'
            // wraps high. For example '7' (55) gives 7 and passes the < 10 test, but '-' (45)
            // gives 0xFFFFFFFD, masked to 253, which fails it.
            c.A0 = unchecked(c.A0 - ((uint)(48)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)(-48), c.A0, (c.A0 + 48));
            }
            previous = c.A0;
            c.A0 = (c.A0 & ((uint)(255)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, 255, c.A0, previous);
            }
            previous = c.A0;
            c.A0 = (c.A0 < 10) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(4, 4, 10, c.A0, previous);
            }
            if (c.A0 != 0)
            {
                // Digit path: A0 is reduced to the byte and V0 is set to 1.
                c.A0 = (c.V0 & ((uint)(255)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 2, 255, c.A0, c.V0);
                }
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                return;
            }
            c.A0 = (c.V0 & ((uint)(255)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 2, 255, c.A0, c.V0);
            }
            // 45 is ASCII '-'; a match returns 1 directly.
            c.V0 = 45;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            if (c.A0 == c.V0)
            {
                // This XOR result is immediately replaced by the constant 1.
                c.V0 = c.A0 ^ ((uint)(43));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 4, 43, c.V0, c.A0);
                }
                c.V0 = 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                return;
            }
            // XOR with 43 ('+') is zero only for '+', so the unsigned < 1 test yields 1 exactly
            // for '+'. For example 'a' (97) gives 74 and returns 0.
            c.V0 = c.A0 ^ ((uint)(43));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 4, 43, c.V0, c.A0);
            }
            previous = c.V0;
            c.V0 = (c.V0 < 1) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 1, c.V0, previous);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(724)]
        public static void Risk_ReadNextValue__FPPc(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Same dispatch pattern as above, using slot 724.
            var __target = __HookSlots[724];
            if (__target != null)
            {
                __target(c, m);
                return;
            }
            Risk_ReadNextValue__FPPc_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Risk_ReadNextValue__FPPc_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory ram = ((RecompOne.Runtime.Memory.PSMemory)(m));
            uint previous;
            // Reserves a 296-byte frame. SP+16..SP+271 is the 256-byte token buffer, and
            // SP+272..SP+288 hold the saved S0, S1, S2, S3 and RA, which the epilogue reloads from
            // the same slots.
            c.SP = unchecked(c.SP - ((uint)(296)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-296), c.SP, (c.SP + 296));
            }
            ram.WriteU32((c.SP + ((uint)(284))), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, (c.SP + 284), c.S3);
            }
            // S3 keeps the address of the caller's cursor variable for the final write-back. S1
            // counts copied bytes, and S2 holds 47 ('/'), the skip delimiter, until the copy phase
            // reuses S2 as the buffer base.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
            }
            ram.WriteU32((c.SP + ((uint)(276))), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, (c.SP + 276), c.S1);
            }
            c.S1 = ((uint)(0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            }
            ram.WriteU32((c.SP + ((uint)(280))), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, (c.SP + 280), c.S2);
            }
            c.S2 = ((uint)(47));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(18, c.S2);
            }
            ram.WriteU32((c.SP + ((uint)(288))), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, (c.SP + 288), c.RA);
            }
            ram.WriteU32((c.SP + ((uint)(272))), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, (c.SP + 272), c.S0);
            }
            // S0 is the working cursor, loaded from the pointer held in S3.
            c.S0 = ram.ReadU32(c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S3, c.S0);
            }
            // Skip phase: the loop exits only when IsNumChar__Fc accepts the byte at S0; every
            // other byte is passed over.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = ram.ReadU8(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                }
                // RA is set to a guest return address before each call so the callee sees the
                // register state the guest code expects.
                c.RA = 2148084260u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                IsNumChar__Fc(c, m);
                previous = c.V0;
                // Only the low byte of the result is tested.
                c.V0 = (c.V0 & ((uint)(255)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, previous);
                }
                if (c.V0 != 0)
                {
                    break;
                }
                c.V1 = ram.ReadU8(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                // A byte other than '/' is simply stepped over.
                if (c.V1 != c.S2)
                {
                    c.S0 = unchecked(c.S0 + ((uint)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                    }
                    continue;
                }
                c.S0 = unchecked(c.S0 + ((uint)(1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                }
                c.V0 = ram.ReadU8(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                }
                // V1 still holds '/', so this tests for a second slash. A '//' pair is stepped
                // over as two bytes, and scanning resumes right after it with no further text
                // skipped.
                if (c.V0 == c.V1)
                {
                    c.S0 = unchecked(c.S0 + ((uint)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                    }
                    continue;
                }
                // A single '/' followed by another byte: that byte is stepped over too, and the
                // inner loop then runs to the next '/'. In '/ab/7', for example, S0 moves past '/'
                // and 'a', the inner loop stops on the closing '/', the step after the loop moves
                // past it, and the next pass sees '7'.
                c.S0 = unchecked(c.S0 + ((uint)(1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                }
                c.V1 = ((uint)(47));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                }
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU8(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    }
                    if (c.V0 == c.V1)
                    {
                        break;
                    }
                    c.S0 = unchecked(c.S0 + ((uint)(1)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                    }
                }
                c.S0 = unchecked(c.S0 + ((uint)(1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                }
            }
            // Copy phase: S2 now points at the stack buffer, and S1 (still 0) indexes it.
            c.S2 = (c.SP + ((uint)(16)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 29, (short)16, c.S2, c.SP);
            }
            // Copies bytes while IsNumChar__Fc accepts them, so a sign may appear anywhere in the
            // run; '12-3', for example, is copied whole. The first rejected byte ends the loop and
            // is not consumed.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = ram.ReadU8(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                }
                c.RA = 2148084348u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                IsNumChar__Fc(c, m);
                previous = c.V0;
                c.V0 = (c.V0 & ((uint)(255)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 255, c.V0, previous);
                }
                // The V0 sum on this exit path is not used afterwards; the terminator address is
                // recomputed after the loop.
                if (c.V0 == 0)
                {
                    c.V0 = (c.S2 + c.S1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 17, c.V0, c.S2, c.S1);
                    }
                    break;
                }
                c.V0 = (c.S2 + c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 18, 17, c.V0, c.S2, c.S1);
                }
                c.V1 = ram.ReadU8(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                // Cursor and count advance before the store, so the write goes to the address
                // already computed in V0 from the old count.
                c.S0 = unchecked(c.S0 + ((uint)(1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, (c.S0 - 1));
                }
                c.S1 = unchecked(c.S1 + ((uint)(1)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)1, c.S1, (c.S1 - 1));
                }
                ram.WriteU8(c.V0, (byte)(c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.V1);
                }
            }
            // Writes a zero byte after the copied run, leaving A0 as the buffer address for the
            // call. For input ' -42,' S1 is 3 and the zero lands at SP+19.
            c.A0 = (c.SP + ((uint)(16)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            }
            c.V0 = (c.A0 + c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 17, c.V0, c.A0, c.S1);
            }
            ram.WriteU8(c.V0, (byte)(0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, 0u);
            }
            c.RA = 2148084396u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // func_800EBA5C receives the zero-terminated buffer in A0. The restore sequence below
            // does not touch V0, so whatever the call leaves there is what this routine returns in
            // V0.
            func_800EBA5C(c, m);
            // Stores S0 back through the pointer held in S3, so the caller's cursor moves on to
            // where the copy stopped (the ',' in the example above).
            ram.WriteU32(c.S3, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.S3, c.S0);
            }
            // Reloads the saved registers from their frame slots, then releases the 296-byte
            // frame.
            c.RA = ram.ReadU32((c.SP + ((uint)(288))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 288), c.RA);
            }
            c.S3 = ram.ReadU32((c.SP + ((uint)(284))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 284), c.S3);
            }
            c.S2 = ram.ReadU32((c.SP + ((uint)(280))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 280), c.S2);
            }
            c.S1 = ram.ReadU32((c.SP + ((uint)(276))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 276), c.S1);
            }
            c.S0 = ram.ReadU32((c.SP + ((uint)(272))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 272), c.S0);
            }
            c.SP = unchecked(c.SP + ((uint)(296)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)296, c.SP, (c.SP - 296));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(725)]
        public static void func_80092ACC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 725 dispatch. The default body below is empty, so with no hook registered the
            // call leaves registers and memory unchanged.
            var __target = __HookSlots[725];
            if (__target != null)
            {
                __target(c, m);
                return;
            }
            func_80092ACC_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80092ACC_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(726)]
        public static void Control_Human__FP8Car_tObj(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Slot 726 dispatch to a registered hook or to Control_Human__FP8Car_tObj_Orig.
            var __target = __HookSlots[726];
            if (__target != null)
            {
                __target(c, m);
                return;
            }
            Control_Human__FP8Car_tObj_Orig(c, m);
        }
    }
}
