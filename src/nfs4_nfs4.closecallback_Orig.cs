/*
 * Two callbacks work on an object whose pointer arrives in A2, and two dispatchers let a function
 * stored in __HookSlots replace readcallback or startnextrequest outright. closecallback_Orig
 * passes the value held at offset 164 to FILE_completeop. It then calls FILE_open, stores the
 * result back at 164, and hands a nonzero result to FILE_callbackop. readcallback_Orig works out
 * an amount, adds it to the counters at offsets 160 and 72, and runs parsechunks. It then calls
 * either restartstream or startnextrequest, depending on a state word, a flag kept in S1 and the
 * parsechunks result. Each function builds a stack frame in guest memory and saves the registers
 * it changes, and each register step is sent to PgxpCpu only while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    /// <summary>
    /// Recompiled module <c>nfs4_nfs4</c>.
    /// </summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// [5.0.0] Function <c>closecallback</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void closecallback_Orig(CpuContext c, IMemory m)
        {
            // 5.0.0 stack frame: sp -= 24
                uint __sp_before_stackframe = c.SP;
                // The frame is 24 bytes, with S0 saved at SP+16 and RA at SP+20. SP is raised by
                // the same 24 before returning, so the caller gets SP back unchanged.
                c.SP = (c.SP - 24U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-24), c.SP, __sp_before_stackframe); }
            // save $16
            m.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
            // [5.0.0] $16 = $a2
            c.S0 = c.A2;
            // S0 keeps the object pointer for the whole function, because A2 is overwritten when
            // the FILE_open arguments are built.
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            // save $31
            m.WriteU32(c.SP + 20U, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 20U, c.RA); }
            // [5.0.0] $4 = [$16 + 164]
            c.A0 = m.ReadU32(c.S0 + 164U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 164U, c.A0); }
            // [5.0.0] $ra = 2148520472
            c.RA = 2148520472U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // FILE_completeop gets the value that was stored at offset 164. This has to happen
            // before FILE_open, whose result replaces that field.
            FILE_completeop(c, m);
            uint __masm_sav_L0;
            // [5.0.0] $4 = $16 + 92
            c.A0 = (c.S0 + 92U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)92), c.A0, c.S0); }
            // [5.0.0] $5 = 1
            c.A1 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            // [5.0.0] $6 = [$16 + 48]
            c.A2 = m.ReadU32(c.S0 + 48U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S0 + 48U, c.A2); }
            // [5.0.0] $7 = $16
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 16, c.A3); }
            // [5.0.0] $ra = 2148520492
            c.RA = 2148520492U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // FILE_open takes these arguments: A0 is the address of the object's field at offset
            // 92, A1 is the constant 1, A2 is the word at offset 48, and A3 is the object itself.
            FILE_open(c, m);
            // [5.0.0] if ($2 == 0) skip the callback
            if (c.V0 == 0U)
            {
                // [5.0.0] [$16 + 164] = $2
                m.WriteU32(c.S0 + 164U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 164U, c.V0); }
            }
            else
            {
                // The result goes to offset 164 in both branches, so a zero result also clears the
                // field. Only a nonzero result goes on to FILE_callbackop.
                m.WriteU32(c.S0 + 164U, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 164U, c.V0); }
                // [5.0.0] $4 = $2
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                // [5.0.0] $5 = 2148532224
                c.A1 = 2148532224U;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                // [16.16] $5 = $5 + 53692
                __masm_sav_L0 = c.A1;
                // This pairs with the LUI above. The immediate that the existing comment writes as
                // 53692 is -11844 as a signed 16-bit value (53692 - 65536), so the address is
                // formed by subtraction.
                c.A1 = (c.A1 - 11844U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)-11844), c.A1, __masm_sav_L0); }
                // [5.0.0] $ra = 2148520516
                c.RA = 2148520516U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // FILE_callbackop gets the value just stored at offset 164 in A0 and the computed
                // address in A1.
                FILE_callbackop(c, m);
            }
            // re-load $31
            c.RA = m.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 20U, c.RA); }
            // re-load $16
            c.S0 = m.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
            uint __sp_before_reloadreturn = c.SP;
            c.SP = (c.SP + 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, __sp_before_reloadreturn); }
            // [5.0.0] jr $ra
            return;
        }

        /// <summary>
        /// [5.0.0] Function <c>readcallback</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2232)]
        public static void readcallback(CpuContext c, IMemory m)
        {
            var __hook2232 = __HookSlots[2232];
            // A registered hook replaces the whole function, and readcallback_Orig does not run at
            // all in that case.
            if (__hook2232 != null) { __hook2232(c, m); return; }
            readcallback_Orig(c, m);
        }

        /// <summary>
        /// [5.0.0] Function <c>readcallback</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void readcallback_Orig(CpuContext c, IMemory m)
        {
            // 5.0.0 stack frame: sp -= 32
                uint __sp_before_stackframe = c.SP;
                // The frame is 32 bytes: S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28.
                // All four are reloaded and SP is raised by 32 before returning.
                c.SP = (c.SP - 32U);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, __sp_before_stackframe); }
            // save $16
            m.WriteU32(c.SP + 16U, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16U, c.S0); }
            // [5.0.0] $16 = $a2
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            // save $31
            m.WriteU32(c.SP + 28U, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 28U, c.RA); }
            // save $18
            m.WriteU32(c.SP + 24U, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24U, c.S2); }
            // save $17
            m.WriteU32(c.SP + 20U, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20U, c.S1); }
            // [5.0.0] $18 = [$16 + 80]
            c.S2 = m.ReadU32(c.S0 + 80U);
            // S2 keeps the pointer read from offset 80 for the rest of the function, including
            // after parsechunks, when its word at offset 4 is read and may be written.
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S0 + 80U, c.S2); }
            // [5.0.0] $3 = [$18 + 16]
            c.V1 = m.ReadU32(c.S2 + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 16U, c.V1); }
            // [5.0.0] $2 = 1
            c.V0 = 1U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            uint __masm_sav_L1, __masm_sav_L2, __masm_sav_L3, __masm_sav_L4, __masm_sav_L5;
            // [5.0.0] if ($3 == $2)
            if (c.V1 == c.V0)
            {
                // [5.0.0] $5 = [$16 + 168]
                c.A1 = m.ReadU32(c.S0 + 168U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 168U, c.A1); }
                // [5.0.0] $3 = [$16 + 160]
                c.V1 = m.ReadU32(c.S0 + 160U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 160U, c.V1); }
                // [5.0.0] $2 = [$18 + 88]
                c.V0 = m.ReadU32(c.S2 + 88U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S2 + 88U, c.V0); }
                // [16.16] $17 = $3 + $5
                __masm_sav_L1 = c.V1;
                __masm_sav_L2 = c.A1;
                c.S1 = (__masm_sav_L1 + __masm_sav_L2);
                if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 5, c.S1, __masm_sav_L1, __masm_sav_L2); }
                // [16.16] $2 = ($17 < $2)
                __masm_sav_L3 = c.S1;
                __masm_sav_L4 = c.V0;
                // The comparison is signed, and S1 becomes 1 once the sum reaches the word at
                // [S2+88]. For example, with 100 at offset 160, 50 at 168 and 200 at [S2+88]: 150
                // < 200 gives V0 = 1 and S1 = 0. With 150 at [S2+88], V0 = 0 and S1 = 1.
                c.V0 = ((int)__masm_sav_L3 < (int)__masm_sav_L4) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, __masm_sav_L3, __masm_sav_L4); }
                // [16.16] $17 = $2 ^ 1
                __masm_sav_L5 = c.V0;
                c.S1 = (c.V0 ^ 1U);
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(17, 2, unchecked((ushort)1), c.S1, __masm_sav_L5); }
            }
            else
            {
                // [5.0.0] $4 = [$16 + 164]
                c.A0 = m.ReadU32(c.S0 + 164U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 164U, c.A0); }
                // [5.0.0] $ra = 2148520620
                c.RA = 2148520620U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // In this branch the amount is FILE_completeop's result for the value stored at
                // offset 164, and it is copied to A1 just below.
                FILE_completeop(c, m);
                // [5.0.0] $3 = [$16 + 168]
                c.V1 = m.ReadU32(c.S0 + 168U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 168U, c.V1); }
                // [5.0.0] $5 = $2
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 2, c.A1); }
                // [16.16] $17 = ($2 < $3)
                __masm_sav_L1 = c.V0;
                __masm_sav_L2 = c.V1;
                // S1 is 1 when the returned amount is below the word at offset 168, compared as
                // signed. For example, 30 against 50 gives 1, and 50 against 50 gives 0.
                c.S1 = ((int)__masm_sav_L1 < (int)__masm_sav_L2) ? 1U : 0U;
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(17, 2, 3, c.S1, __masm_sav_L1, __masm_sav_L2); }
            }
            // [5.0.0] $4 = $16
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            // [5.0.0] $2 = [$16 + 160]
            c.V0 = m.ReadU32(c.S0 + 160U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 160U, c.V0); }
            // [5.0.0] $3 = [$16 + 72]
            c.V1 = m.ReadU32(c.S0 + 72U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 72U, c.V1); }
            // [16.16] $2 = $2 + $5
            __masm_sav_L1 = c.V0;
            __masm_sav_L2 = c.A1;
            // A1 holds the amount from whichever branch ran, and it is added to both counters at
            // offsets 160 and 72. For example, 100 at offset 160 plus an amount of 50 stores 150.
            c.V0 = (__masm_sav_L1 + __masm_sav_L2);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, __masm_sav_L1, __masm_sav_L2); }
            // [16.16] $3 = $3 + $5
            __masm_sav_L3 = c.V1;
            __masm_sav_L4 = c.A1;
            c.V1 = (__masm_sav_L3 + __masm_sav_L4);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 5, c.V1, __masm_sav_L3, __masm_sav_L4); }
            // [5.0.0] [$16 + 160] = $2
            m.WriteU32(c.S0 + 160U, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 160U, c.V0); }
            // [5.0.0] [$16 + 72] = $3
            m.WriteU32(c.S0 + 72U, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 72U, c.V1); }
            // [5.0.0] $ra = 2148520664
            c.RA = 2148520664U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // parsechunks runs only after both counters are updated. Its V0 result is moved to A0
            // and used in the decision below.
            parsechunks(c, m);
            // [5.0.0] $4 = $2
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            // [5.0.0] $3 = [$18 + 4]
            c.V1 = m.ReadU32(c.S2 + 4U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S2 + 4U, c.V1); }
            // [5.0.0] $2 = 4
            c.V0 = 4U;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // [5.0.0] restart the stream if $3 != $2 and both $17 and $4 are 0
            if (c.V1 != c.V0 && c.S1 == 0U && c.A0 == 0U)
            {
                // [5.0.0] $5 = [$16 + 48]
                c.A1 = m.ReadU32(c.S0 + 48U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 48U, c.A1); }
                // [5.0.0] $4 = $16
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // [5.0.0] $ra = 2148520776
                c.RA = 2148520776U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                restartstream(c, m);
            }
            else
            {
                // A state word of 4 is left alone. Otherwise this path was reached because S1 or
                // the parsechunks result was nonzero, and the state word is set to 3 before
                // startnextrequest.
                if (c.V1 != c.V0)
                {
                    // [5.0.0] $3 = $sr
                    c.V1 = c.SR;
                    // A value read from SR is not followed by tracking, so register 3's tracked
                    // value is invalidated.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    // [5.0.0] $1 = 4294966270
                    c.At = 4294966270U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
                    // [16.16] $8 = $3 & $1
                    __masm_sav_L1 = c.V1;
                    __masm_sav_L2 = c.At;
                    // The mask clears some SR bits while the state word is written. V1 keeps the
                    // original SR so that exactly that value is written back afterwards.
                    c.T0 = (__masm_sav_L1 & __masm_sav_L2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 3, 1, c.T0, __masm_sav_L1, __masm_sav_L2); }
                    // [5.0.0] $sr = $8
                    c.SR = c.T0;
                    // [5.0.0] $2 = 3
                    c.V0 = 3U;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // [5.0.0] [$18 + 4] = $2
                    m.WriteU32(c.S2 + 4U, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S2 + 4U, c.V0); }
                    // [5.0.0] $sr = $3
                    c.SR = c.V1;
                }
                // [5.0.0] $5 = [$16 + 48]
                c.A1 = m.ReadU32(c.S0 + 48U);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 48U, c.A1); }
                // [5.0.0] $4 = $16
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // [5.0.0] $ra = 2148520756
                c.RA = 2148520756U;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Both restartstream and startnextrequest are called with the object in A0 and the
                // word at offset 48 in A1.
                startnextrequest(c, m);
            }
            // re-load $31
            c.RA = m.ReadU32(c.SP + 28U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 28U, c.RA); }
            // re-load $18
            c.S2 = m.ReadU32(c.SP + 24U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24U, c.S2); }
            // re-load $17
            c.S1 = m.ReadU32(c.SP + 20U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20U, c.S1); }
            // re-load $16
            c.S0 = m.ReadU32(c.SP + 16U);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16U, c.S0); }
            uint __sp_before_reloadreturn = c.SP;
            c.SP = (c.SP + 32U);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, __sp_before_reloadreturn); }
            // [5.0.0] jr $ra
            return;
        }

        /// <summary>
        /// [5.0.0] Function <c>startnextrequest</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2233)]
        public static void startnextrequest(CpuContext c, IMemory m)
        {
            var __hook2233 = __HookSlots[2233];
            // A hook in slot 2233 replaces startnextrequest entirely, the same way slot 2232 does
            // for readcallback.
            if (__hook2233 != null) { __hook2233(c, m); return; }
            startnextrequest_Orig(c, m);
        }
    }
}
