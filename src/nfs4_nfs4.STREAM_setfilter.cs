/*
 * Stream control entry points of a recompiled MIPS program, each split into a hook dispatcher and
 * an _Orig body that works directly on the emulated registers and memory. Every _Orig body builds
 * a stack frame and saves the callee-saved registers it reuses. It then passes the caller's A0
 * handle to validatehandle with two out-slots at SP+16 and SP+20, and acts only when V0 comes back
 * zero, reading the stream structure pointer from the SP+16 slot. STREAM_setfilter writes a
 * 12-byte entry into a table reached through that structure, STREAM_setpriority stores two words
 * into it, and STREAM_destroy kills the stream, waits on a status word and then releases
 * resources.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2237)]
    public static void STREAM_setfilter(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2237 replaces the body entirely and STREAM_setfilter_Orig is
        // skipped, so a hook that wants the default behaviour has to call the _Orig method itself.
        var hook = __HookSlots[2237];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        STREAM_setfilter_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void STREAM_setfilter_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = ((PSMemory)(m));
        uint __entry_sp = c.SP;
        // The 48-byte frame holds S0..S3 and RA at +24..+40; +16 and +20 are the out-slots
        // validatehandle fills.
        c.SP = (uint)((c.SP - 48));
        // Each PgxpCpu call mirrors the register or memory step just performed, only while
        // Pgxp.CpuTracking is on; it never changes the emulated result.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, __entry_sp); };
        psm.WriteU32((c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 24), c.S0); };
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); };
        psm.WriteU32((c.SP + 32), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.SP + 32), c.S2); };
        c.S2 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 6, c.S2); };
        psm.WriteU32((c.SP + 36), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.SP + 36), c.S3); };
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); };
        uint __temp_a1_1 = c.SP;
        c.A1 = (uint)((c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, __temp_a1_1); };
        psm.WriteU32((c.SP + 28), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 28), c.S1); };
        // SP+64 is the entry SP+16, the caller's fifth-argument slot under the MIPS o32
        // convention.
        c.S1 = psm.ReadU32((c.SP + 64));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 64), c.S1); };
        psm.WriteU32((c.SP + 40), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 40), c.RA); };
        uint __temp_a2_1 = c.SP;
        c.A2 = (uint)((c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)20), c.A2, __temp_a2_1); };
        // RA is loaded with the return address a jal at this call site would leave, before each
        // call.
        c.RA = (uint)2148522548;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522548); };
        // A0 still holds the caller's handle here; A1 and A2 point at this frame's out-slots.
        validatehandle(c, m);
        uint __temp_a0_1; uint __temp_a1_2; uint __temp_a2_2; uint __temp_a3_1; uint __temp_a0_2; uint __temp_a1_3; uint __temp_a2_3; uint __temp_a2_4; uint __temp_a3_2; uint __temp_a2_5; uint __temp_a2_6; uint __temp_a3_3;
        // The index must be positive as a signed value; zero or a negative index skips every
        // write.
        if ((c.V0 == 0) && ((int)c.S0 > 0))
        {
            c.V0 = psm.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
            c.V1 = psm.ReadU32((c.V0 + 20));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 20), c.V1); };
            __temp_a0_1 = c.V1;
            __temp_a1_2 = c.S0;
            // The word at structure+20 acts as the upper bound: an index above it is rejected,
            // while an index equal to it goes on to the next check.
            c.V0 = (uint)((((int)__temp_a0_1 < (int)__temp_a1_2) ? 1 : 0));
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, __temp_a0_1, __temp_a1_2); };
            if (c.V0 == 0)
            {
                bool __store = true;
                // With the index below the bound, the store goes ahead whatever A2 and A3 hold.
                if (c.S0 != c.V1)
                {
                    __temp_a2_2 = c.S2;
                    __temp_a3_1 = c.S3;
                    c.V0 = (uint)((__temp_a2_2 | __temp_a3_1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 18, 19, c.V0, __temp_a2_2, __temp_a3_1); };
                }

                else
                {
                    __temp_a2_2 = c.S2;
                    __temp_a3_1 = c.S3;
                    c.V0 = (uint)((__temp_a2_2 | __temp_a3_1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 18, 19, c.V0, __temp_a2_2, __temp_a3_1); };
                    // With the index equal to the bound, the store is allowed only if both data
                    // words are zero. For example, bound 4, index 4, S2 0, S3 0 stores; S3 1
                    // skips.
                    if (c.V0 != 0)
                    {
                        __store = false;
                    }
                }
                if (__store)
                {
                    // The fifth value passes only if it is positive, 0xFFFFFFFF (-1) or 0xFFFFFFFE
                    // (-2); zero and all other negatives cancel the write.
                    if ((int)c.S1 > 0)
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967295); };
                    }

                    else
                    {
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967295); };
                        if (c.S1 == c.V0)
                        {
                            c.V0 = 4294967294;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967294); };
                        }

                        else
                        {
                            c.V0 = 4294967294;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967294); };
                            if (c.S1 != c.V0)
                            {
                                __store = false;
                            }
                        }
                    }
                }
                // Both gates above must leave __store true before the structure is consulted
                // again.
                if (__store)
                {
                    c.V1 = psm.ReadU32((c.SP + 16));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.SP + 16), c.V1); };
                    // The structure is reloaded from the frame slot because V0 and V1 were reused
                    // by the checks.
                    c.V0 = psm.ReadU32((c.V1 + 28));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V1 + 28), c.V0); };
                    __temp_a0_2 = c.V0;
                    __temp_a1_3 = c.S1;
                    // Signed test: structure+28 must not be below the fifth value. For example,
                    // +28 = 5 with S1 = 6 skips, while S1 = -1 passes whenever +28 is at least -1.
                    c.V0 = (uint)((((int)__temp_a0_2 < (int)__temp_a1_3) ? 1 : 0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 17, c.V0, __temp_a0_2, __temp_a1_3); };
                    if (c.V0 == 0)
                    {
                        c.V0 = psm.ReadU32((c.V1 + 40));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V1 + 40), c.V0); };
                        // The entry is written only while the word at structure+40 is zero;
                        // STREAM_destroy waits on this same word while it equals 1.
                        if (c.V0 != 0)
                        {
                            __temp_a2_3 = c.S0;
                            c.V0 = (uint)((c.S0 << 1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, __temp_a2_3); };
                        }

                        else
                        {
                            // Entry offset is ((S0<<1)+S0)<<2 - 12, which is 12*(S0-1). For S0 = 3
                            // this gives 6, then 9, then 36, then 24, the third 12-byte entry.
                            __temp_a2_3 = c.S0;
                            c.V0 = (uint)((c.S0 << 1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, __temp_a2_3); };
                            __temp_a2_4 = c.V0;
                            __temp_a3_2 = c.S0;
                            c.V0 = (uint)((__temp_a2_4 + __temp_a3_2));
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 16, c.V0, __temp_a2_4, __temp_a3_2); };
                            __temp_a2_5 = c.V0;
                            c.V0 = (uint)((c.V0 << 2));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, __temp_a2_5); };
                            // V1 is overwritten with the table base stored at structure+16; the
                            // structure pointer is not needed after this.
                            c.V1 = psm.ReadU32((c.V1 + 16));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V1 + 16), c.V1); };
                            __temp_a2_5 = c.V0;
                            c.V0 = (uint)((c.V0 - 12));
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-12)), c.V0, __temp_a2_5); };
                            __temp_a2_6 = c.V1;
                            __temp_a3_3 = c.V0;
                            c.V1 = (uint)((__temp_a2_6 + __temp_a3_3));
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __temp_a2_6, __temp_a3_3); };
                            // Entry layout is word 0 = A2 data, word 4 = A3 data, word 8 = the
                            // fifth value.
                            psm.WriteU32((c.V1), c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (c.V1), c.S2); };
                            psm.WriteU32((c.V1 + 4), c.S3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (c.V1 + 4), c.S3); };
                            psm.WriteU32((c.V1 + 8), c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.V1 + 8), c.S1); };
                        }
                    }
                }
            }
        }

        // Every path, accepted or rejected, reaches this epilogue, which restores the saved
        // registers and releases the 48-byte frame.
        c.RA = psm.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 40), c.RA); };
        c.S3 = psm.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (c.SP + 36), c.S3); };
        c.S2 = psm.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (c.SP + 32), c.S2); };
        c.S1 = psm.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 28), c.S1); };
        c.S0 = psm.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 24), c.S0); };
        uint __temp_sp_1 = c.SP;
        c.SP = (uint)((c.SP + 48));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, __temp_sp_1); };
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2238)]
    public static void STREAM_destroy(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2238 replaces STREAM_destroy_Orig completely.
        var hook = __HookSlots[2238];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        STREAM_destroy_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void STREAM_destroy_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = ((PSMemory)(m));
        uint __entry_sp = c.SP;
        // The 32-byte frame keeps S0 at +24 and RA at +28; +16 and +20 are the validatehandle
        // out-slots.
        c.SP = (uint)((c.SP - 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, __entry_sp); };
        psm.WriteU32((c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 24), c.S0); };
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); };
        uint __temp_a1_1 = c.SP;
        c.A1 = (uint)((c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, __temp_a1_1); };
        psm.WriteU32((c.SP + 28), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 28), c.RA); };
        uint __temp_a2_1 = c.SP;
        c.A2 = (uint)((c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)20), c.A2, __temp_a2_1); };
        c.RA = (uint)2148522764;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522764); };
        validatehandle(c, m);
        // Nothing is torn down unless validatehandle reports success with zero in V0.
        if (c.V0 == 0)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); };
            c.RA = (uint)2148522780;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522780); };
            STREAM_kill(c, m);
            // The structure pointer is reread from the frame because STREAM_kill may clobber V0.
            c.V0 = psm.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
            c.V1 = psm.ReadU32((c.V0 + 40));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (c.V0 + 40), c.V1); };
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); };
            // If structure+40 is anything other than 1, the wait is skipped. S0 is reused to hold
            // the constant 1 for the loop test, since the handle is no longer needed.
            if (c.V1 != c.V0)
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
            }

            else
            {
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); };
                // Each pass polls emulated interrupts, runs systemtask when iscurrentthread(0)
                // returns nonzero, and calls func_800FEDC8(0). It then rereads structure+40 and
                // exits once that word is no longer 1. If the word stays 1, the loop does not end.
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
                    c.RA = (uint)2148522812;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522812); };
                    iscurrentthread(c, m);
                    if (c.V0 != 0)
                    {
                        c.A0 = 0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
                        c.RA = (uint)2148522828;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522828); };
                        systemtask(c, m);
                    }

                    c.A0 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); };
                    c.RA = (uint)2148522836;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522836); };
                    func_800FEDC8(c, m);
                    c.V0 = psm.ReadU32((c.SP + 16));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
                    c.V0 = psm.ReadU32((c.V0 + 40));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.V0 + 40), c.V0); };
                } while (c.V0 == c.S0);
            }
            c.V0 = psm.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
            // The word at structure+4 is read into A0 before the word at structure+0 is cleared.
            // That value then goes to func_800FEE2C.
            c.A0 = psm.ReadU32((c.V0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0 + 4), c.A0); };
            psm.WriteU32((c.V0), 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0), 0); };
            c.RA = (uint)2148522880;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522880); };
            func_800FEE2C(c, m);
            c.V0 = psm.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
            // Last, the word at structure+156 and the constant 100 are passed to func_800EB2AC.
            c.A0 = psm.ReadU32((c.V0 + 156));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (c.V0 + 156), c.A0); };
            c.A1 = (uint)100;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, 100); };
            c.RA = (uint)2148522900;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522900); };
            func_800EB2AC(c, m);
        }

        // Restores RA and S0 and pops the 32-byte frame on both the success and the failure path.
        c.RA = psm.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 28), c.RA); };
        c.S0 = psm.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 24), c.S0); };
        uint __temp_sp_1 = c.SP;
        c.SP = (uint)((c.SP + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, __temp_sp_1); };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2239)]
    public static void STREAM_setpriority(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2239 runs instead of STREAM_setpriority_Orig.
        var hook = __HookSlots[2239];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        STREAM_setpriority_Orig(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void STREAM_setpriority_Orig(CpuContext c, IMemory m)
    {
        PSMemory psm = ((PSMemory)(m));
        uint __entry_sp = c.SP;
        // The 40-byte frame keeps S0, S1 and RA at +24, +28 and +32, with out-slots at +16 and
        // +20.
        c.SP = (uint)((c.SP - 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, __entry_sp); };
        psm.WriteU32((c.SP + 24), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 24), c.S0); };
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); };
        psm.WriteU32((c.SP + 28), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.SP + 28), c.S1); };
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); };
        uint __temp_a1_1 = c.SP;
        c.A1 = (uint)((c.SP + 16));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)16), c.A1, __temp_a1_1); };
        psm.WriteU32((c.SP + 32), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 32), c.RA); };
        uint __temp_a2_1 = c.SP;
        c.A2 = (uint)((c.SP + 20));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)20), c.A2, __temp_a2_1); };
        c.RA = (uint)2148522952;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148522952); };
        validatehandle(c, m);
        if (c.V0 == 0)
        {
            // The structure pointer comes from the first validatehandle out-slot.
            c.V0 = psm.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.SP + 16), c.V0); };
            psm.WriteU32((c.V0 + 44), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.V0 + 44), c.S0); };
            psm.WriteU32((c.V0 + 48), c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (c.V0 + 48), c.S1); };
        }

        // Restores the saved registers and frees the frame whether or not the store happened.
        c.RA = psm.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 32), c.RA); };
        c.S1 = psm.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (c.SP + 28), c.S1); };
        c.S0 = psm.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 24), c.S0); };
        uint __temp_sp_1 = c.SP;
        c.SP = (uint)((c.SP + 40));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __temp_sp_1); };
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(2240)]
    public static void STREAM_setgreedylevel(CpuContext c, IMemory m)
    {
        // A non-null delegate in slot 2240 replaces the call to STREAM_setgreedylevel_Orig.
        var hook = __HookSlots[2240];
        if (hook != null)
        {
            hook(c, m);
            return;
        }
        STREAM_setgreedylevel_Orig(c, m);
    }
}
