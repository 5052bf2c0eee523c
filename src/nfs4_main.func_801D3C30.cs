/*
 * Runs a guest routine chosen by the low three bits of its argument. It calls SetIntrMask_main
 * with 0 and keeps the returned V0 in a global. It then clears one global and copies it into
 * another. Next it either resets several pointed-to words and calls func_801D4514 twice (modes 0
 * and 5), or writes a run of fixed words (modes 1 and 3); modes 2, 4, 6 and 7 do neither. Finally
 * it passes the saved value back to SetIntrMask_main and, for mode 0, calls func_801D4034.
 * Register state lives in CpuContext under the guest MIPS convention, and each step is mirrored
 * into PGXP tracking when that is on.
 */
#pragma warning disable CS0649, CS0169
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Modding;
    using RecompOne.Runtime.Pgxp;
    
    public static partial class nfs4_main
    {
        /// <summary>
        /// HookSlot(100) pairs this entry with __HookSlots[100]. NoInlining keeps it as a distinct
        /// call target, so a hook can replace the whole routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(100)]
        public static void func_801D3C30(CpuContext c, IMemory m)
        {
            // An installed hook fully replaces the body, including its stack frame and register
            // effects. The _Orig body runs only when the slot is null.
            var h=__HookSlots[100];if(h!=null){h(c,m);return;}
            func_801D3C30_Orig(c,m);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_801D3C30_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the passed IMemory to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            var mem = (PSMemory)m;
            var r1 = c.SP;
            // Opens a 24-byte guest stack frame. S0 goes at SP+16 and RA at SP+20, and both are
            // restored before SP is raised by 24 again at the end. The subtraction is unchecked,
            // so it wraps instead of throwing.
            c.SP = unchecked(c.SP - 24);
            // The PGXP calls repeat each register or memory step by MIPS register number (29 SP,
            // 16 S0, 31 RA, 1 At, 2 V0, 3 V1, 4 to 6 A0 to A2). The tracker then follows the same
            // data flow.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, r1);
            mem.WriteU32(unchecked(c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 16), c.S0);
            // The argument is moved to S0 because A0 is overwritten for the calls below, and the
            // mode is read from S0 twice.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(unchecked(c.SP + 20), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 20), c.RA);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            // RA is set to the guest return address of this call site before each call. 2149399624
            // is 0x801D3C30 plus 24.
            c.RA = 2149399624u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_main(c, m);
            // 2149384192 is 0x801D0000, the base for every global used here. For example, 27324
            // addresses 0x801D6ABC.
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 27324u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.At + 27324u), 0u);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word just zeroed is read back, and this read-back value, not a constant, is what
            // gets stored at base+27320.
            c.V1 = mem.ReadU32(unchecked(c.V1 + 27324u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27324u), c.V1);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            // V0 here is the return value of SetIntrMask_main. It is saved at base+27336 so it can
            // be handed back at the end.
            mem.WriteU32(unchecked(c.At + 27336u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.At + 27336u), c.V0);
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mem.WriteU32(unchecked(c.At + 27320u), c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked(c.At + 27320u), c.V1);
            var r368 = c.S0;
            // Mode is S0 & 7, so 0 to 7. With S0 = 13, the mode is 5, which takes the clearing
            // path.
            c.V1 = unchecked(c.S0 & 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 16, 7, c.V1, r368);
            var clearBuffers = false;
            var writeModeRegisters = false;
            // The set-less-than results put into V0 inside these branches are overwritten before
            // use. Only the two flags decide what follows.
            if (c.V1 == c.V0)
            {
                var r362 = c.V1;
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, r362);
                writeModeRegisters = true;
            }
            else
            {
                var r363 = c.V1;
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, r363);
                if (c.V0 == 0)
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        writeModeRegisters = true;
                    }
                    else
                    {
                        c.V0 = 5u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        clearBuffers = c.V1 == c.V0;
                    }
                }
                else
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // This branch is reached only with a mode below 2 that is not 1, so the test
                    // is true for mode 0.
                    clearBuffers = c.V1 == 0;
                }
            }
            // The words at base+27300, base+27316 and base+27288 hold addresses; each is
            // dereferenced, and the write goes to the address it holds.
            if (clearBuffers)
            {
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27300u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27300u), c.V1);
                c.V0 = 1025u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Writes 1025 through the pointer at base+27300. The same write opens the other
                // path.
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27316u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27316u), c.V1);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var r419 = c.A0;
                c.A0 = unchecked(c.A0 + 27752);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)27752), c.A0, r419);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                var r431 = c.V0;
                // Read-modify-write sets bit 11 (2048) and keeps the target's other bits.
                c.V0 = unchecked(c.V0 | 2048u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, r431);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mem.ReadU32(unchecked(c.V0 + 27288u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 + 27288u), c.V0);
                c.A2 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU32(c.V0, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0, 0u);
                c.RA = 2149399780u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called with A0 = base+27752, A1 = 0, A2 = 256. The second call below uses A0 =
                // base+28016, A1 = 0, A2 = 6144.
                func_801D4514(c, m);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var r507 = c.A0;
                c.A0 = unchecked(c.A0 + 28016);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)28016), c.A0, r507);
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 6144u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2149399800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D4514(c, m);
            }
            if (writeModeRegisters)
            {
                // Repeats the first two steps of the clearing path, then writes 0x02000000 and
                // 0x01000000 in that order to the same target.
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27300u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27300u), c.V1);
                c.V0 = 1025u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27316u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27316u), c.V1);
                c.V0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                var r470 = c.V0;
                c.V0 = unchecked(c.V0 | 2048u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, r470);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The pointer at base+27288 is loaded again before the second write rather than
                // reused from V1.
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27288u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27288u), c.V1);
                c.V0 = 33554432u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(unchecked(c.V1 + 27288u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.V1 + 27288u), c.V1);
                c.V0 = 16777216u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.V1, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            }
            c.A0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Loads the value saved from the first SetIntrMask_main call and passes it back, so
            // the call below comes after all the writes above.
            c.A0 = mem.ReadU32(unchecked(c.A0 + 27336u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked(c.A0 + 27336u), c.A0);
            c.RA = 2149399900u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetIntrMask_main(c, m);
            var r587 = c.S0;
            c.V0 = unchecked(c.S0 & 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, 7, c.V0, r587);
            // The mode is recomputed from S0, which survives the calls under the calling
            // convention. Only mode 0 calls func_801D4034 with the full argument. Other modes
            // return with V0 = 0.
            if (c.V0 != 0)
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            else
            {
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2149399920u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801D4034(c, m);
            }
            // Restores RA and S0 from the frame before releasing it, so the caller sees S0
            // unchanged.
            c.RA = mem.ReadU32(unchecked(c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 20), c.RA);
            c.S0 = mem.ReadU32(unchecked(c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 16), c.S0);
            var r638 = c.SP;
            c.SP = unchecked(c.SP + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, r638);
            return;
        }
        
        /// <summary>
        /// Dispatcher for slot 101. It runs the installed hook in __HookSlots[101] if present,
        /// otherwise func_801D3D80_Orig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), HookSlot(101)]
        public static void func_801D3D80(CpuContext c, IMemory m)
        {
            var h=__HookSlots[101];if(h!=null){h(c,m);return;}
            func_801D3D80_Orig(c,m);
        }
    }
}

#pragma warning restore CS0649, CS0169
