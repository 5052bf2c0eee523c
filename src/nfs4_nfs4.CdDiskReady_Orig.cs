/*
 * Decides whether the drive reports a disc ready and returns a status code in V0: 2 when ready, 16
 * when ShellOpen is taken, or 5 when NoDisk is taken. CdDiskReady_Orig builds a 40-byte frame and
 * saves S0, S1 and RA. It keeps its argument in S0 and issues CdControlB calls that take a result
 * buffer at SP+16. The local ReadStatus, WaitForMotor, ShellOpen and NoDisk helpers then read that
 * buffer's first byte to pick the code. CdGetDiskType is a separate hook-slot wrapper that runs a
 * registered override or falls back to CdGetDiskType_Orig.
 */
#nullable disable
#pragma warning disable CS0164, CS0219
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Reads the caller's argument from A0 and returns the result in V0. The helpers share only
        /// the CpuContext registers and the stack frame, so the frame must stay allocated until
        /// ReadStatus returns. Every register write is followed by a matching PgxpCpu call when
        /// Pgxp.CpuTracking is on; any added register update needs the same pairing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CdDiskReady_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            {
                // Frame layout for the 40 bytes: SP+16 is the status buffer passed to CdControlB,
                // SP+24 saves S0, SP+28 saves S1, and SP+32 saves RA.
                uint t = c.SP;
                c.SP = c.SP - 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-40), c.SP, t);
            }
            // S0 must be saved before it is overwritten with the argument, because the epilogue
            // restores the caller's value from SP+24.
            mem.WriteU32(c.SP + 24, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
            {
                // The argument lives in S0 for the whole call, since A0 is reused for every
                // CdControlB and VSync_nfs4 argument; ReadStatus later compares it with 1.
                c.S0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            }
            {
                // Arguments for the first CdControlB call: A0 = 1, A1 = 0 and A2 = the buffer at
                // SP+16.
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            {
                c.A1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            }
            {
                uint t = c.SP;
                c.A2 = c.SP + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)16, c.A2, t);
            }
            // RA and S1 are saved because the nested calls set RA and ReadStatus sets S1 to 2.
            mem.WriteU32(c.SP + 32, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32, c.RA);
            mem.WriteU32(c.SP + 28, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28, c.S1);
            {
                // RA is set to a fixed value before each call, as a MIPS jal would do; the callee
                // may store or read it.
                c.RA = 2148571740u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            }
            // The return value of this first call is not examined; only the later call in
            // ReadStatus supplies the value that ends up in A0.
            CdControlB(c, m);

            // ReadStatus leaves the result code in V0, and the epilogue below does not touch V0.
            ReadStatus(c, m, mem);

            // Restores RA, S1 and S0 from the same offsets they were saved to, then pops the
            // frame, so the caller sees its own S0, S1 and SP.
            c.RA = mem.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
            c.S1 = mem.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = mem.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
            {
                uint t = c.SP;
                c.SP = c.SP + 40u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, t);
            }
            return;

            // Chooses the result from the status byte at SP+16. If bit 4 is set it takes ShellOpen
            // at once. Otherwise it issues CdControlB with A0 = 19, and then either does a single
            // check (argument 1) or runs a retry loop of at most 10 passes.
            static void ReadStatus(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m, RecompOne.Runtime.Memory.PSMemory mem) {
                // Reads only the first byte of the buffer, as an unsigned value, so masks 16 and 2
                // test bits 4 and 1 of it.
                c.V0 = mem.ReadU8(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                {
                    uint t = c.V0;
                    c.V0 = c.V0 & 16u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)16, c.V0, t);
                }
                bool shellOpen = c.V0 != 0;
                {
                    // A0 is set to 19 before the branch; on the ShellOpen path this value is
                    // simply left in A0.
                    c.A0 = 19u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                }
                if (shellOpen)
                {
                    ShellOpen(c, m);
                    return;
                }
                {
                    c.A1 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                }
                {
                    uint t = c.SP;
                    c.A2 = c.SP + 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)16, c.A2, t);
                }
                {
                    c.RA = 2148571780u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                // Second status request, with A0 = 19, A1 = 0 and the same buffer at SP+16.
                CdControlB(c, m);
                {
                    // Copies the CdControlB return value into A0 before V0 is reused, so later
                    // checks can test it.
                    c.A0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                }
                {
                    c.V0 = 1u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                {
                    // S1 = 2 is the exact status-byte value that WaitForMotor compares against.
                    c.S1 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                }
                // When the argument is 1, there is one check and no waiting. For example, a status
                // byte of 2 with a nonzero CdControlB return leaves V0 = 2; a byte of 3, or a zero
                // return, goes to NoDisk and gives 5.
                if (c.S0 == c.V0)
                {
                    c.V1 = mem.ReadU8(c.SP + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    {
                        c.V0 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 != c.V0 || c.A0 == 0)
                    {
                        NoDisk(c);
                    }
                    return;
                }
                {
                    // S0 is reused as the pass counter; its argument value is no longer needed on
                    // this path.
                    c.S0 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                }
                // Retry loop: it exits to WaitForMotor once bit 1 of the status byte is set, or to
                // ShellOpen once bit 4 is set. Between checks it waits with VSync_nfs4 and
                // reissues CdControlB.
                do
                {
                    // Polls interrupts on every pass, so this busy wait does not run without
                    // servicing them.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU8(c.SP + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    {
                        uint t = c.V1;
                        // On the first pass this tests the byte left by the CdControlB call before
                        // the loop; on later passes it tests the byte from the previous pass.
                        c.V0 = c.V1 & 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)2, c.V0, t);
                    }
                    if (c.V0 != 0)
                    {
                        // When WaitForMotor is entered, V1 holds the full status byte and A0 holds
                        // the most recent CdControlB return value.
                        WaitForMotor(c, m, mem);
                        return;
                    }
                    {
                        c.A0 = 30u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    {
                        c.RA = 2148571944u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // Passes 30 in A0 to VSync_nfs4 before each new status request.
                    VSync_nfs4(c, m);
                    {
                        c.A0 = 19u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    {
                        c.A1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    }
                    {
                        uint t = c.SP;
                        c.A2 = c.SP + 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)16, c.A2, t);
                    }
                    {
                        c.RA = 2148571960u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CdControlB(c, m);
                    c.V1 = mem.ReadU8(c.SP + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    {
                        uint t = c.V1;
                        c.V1 = c.V1 & 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, (ushort)16, c.V1, t);
                    }
                    {
                        // A0 takes the return of this CdControlB call; the bit 1 test on the next
                        // pass does not change A0.
                        c.A0 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                    }
                    if (c.V1 != 0)
                    {
                        ShellOpen(c, m);
                        return;
                    }
                    {
                        uint t = c.S0;
                        c.S0 = c.S0 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, t);
                    }
                    {
                        uint t = c.S0;
                        // Signed compare after the increment. After the 10th pass S0 = 10, 10 < 10
                        // is false, and the loop ends.
                        c.V0 = (int)c.S0 < (int)10 ? 1u : 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)10, c.V0, t);
                    }
                } while (c.V0 != 0);
                // Reached only when 10 passes saw neither bit 1 nor bit 4, so the result is 5.
                NoDisk(c);
            }

            // Waits until the status byte is exactly 2 with a nonzero CdControlB return, which
            // gives V0 = 2. If bit 4 appears first, it takes ShellOpen. The loop has no pass
            // limit.
            static void WaitForMotor(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m, RecompOne.Runtime.Memory.PSMemory mem) {
                // Fast exit: if the byte that set bit 1 is exactly 2 and A0 is nonzero, V0 is
                // already 2, so it returns without waiting. A byte such as 6 has bit 1 set but is
                // not 2, so it enters the loop.
                if (c.V1 == c.S1)
                {
                    c.V0 = 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (c.A0 != 0)
                    {
                        return;
                    }
                }
                // Each pass polls interrupts, calls VSync_nfs4 with 30, reissues CdControlB with
                // 19, and rereads the byte at SP+16.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    {
                        c.A0 = 30u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    {
                        c.RA = 2148571876u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    VSync_nfs4(c, m);
                    {
                        c.A0 = 19u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    }
                    {
                        c.A1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                    }
                    {
                        uint t = c.SP;
                        c.A2 = c.SP + 16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, (short)16, c.A2, t);
                    }
                    {
                        c.RA = 2148571892u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    CdControlB(c, m);
                    c.V1 = mem.ReadU8(c.SP + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    {
                        c.A0 = c.V0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 2, c.A0);
                    }
                    {
                        uint t = c.V1;
                        c.V0 = c.V1 & 16u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, (ushort)16, c.V0, t);
                    }
                    // Bit 4 is checked before the readiness test, so a byte with both values
                    // present goes to ShellOpen.
                    if (c.V0 != 0)
                    {
                        ShellOpen(c, m);
                        return;
                    }
                    // Readiness needs both conditions together: the byte equals 2 and the
                    // CdControlB return in A0 is nonzero. Either one alone keeps the loop running.
                    if (c.V1 == c.S1)
                    {
                        if (c.A0 != 0)
                        {
                            break;
                        }
                        c.V0 = 2u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                }
                // The only way out of the loop by break, so the result is 2.
                c.V0 = 2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }

            // Sets the result to 16 after one more interrupt poll. It is reached whenever bit 4 of
            // the status byte is seen.
            static void ShellOpen(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }

            // Sets the result to 5. It is used for a failed single check and when the 10-pass loop
            // runs out.
            static void NoDisk(RecompOne.Runtime.Context.CpuContext c) {
                c.V0 = 5u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
        }

        /// <summary>
        /// Dispatches through hook slot 2497: if a delegate is registered there it runs in place of
        /// CdGetDiskType_Orig, and the original is not called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(2497)]
        public static void CdGetDiskType(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot is read once into a local, so the null check and the call use the same
            // delegate.
            var __slot = __HookSlots[2497];
            if (__slot is not null)
            {
                __slot(c, m);
                return;
            }
            // With no override registered, the original routine runs with the same context and
            // memory.
            CdGetDiskType_Orig(c, m);
            return;
        }
    }
}
#pragma warning restore CS0164, CS0219
