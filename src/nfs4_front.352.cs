namespace Recompiled;
public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void DrawBackground__14tScreenMemcard_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        RecompOne.Runtime.Memory.PSMemory b = (RecompOne.Runtime.Memory.PSMemory)m;
        uint _prologue_sp = c.SP;
        c.SP = c.SP - unchecked((uint)(96));
        // When CpuTracking is on, each register or memory update is followed by the matching
        // PgxpCpu call. That keeps the precision shadow of each register in step with its value,
        // so any change to an operation must be made to its tracking call as well.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 29, src: 29, value: unchecked((short)(-96)), dVal: c.SP, sVal: _prologue_sp);
        // Saves S7, RA, FP and S6 to S0 at SP+56..92, above the argument and local area. S7 must
        // be saved before it is overwritten with A0 on the next line.
        b.WriteU32(addr: c.SP + unchecked((uint)(84)), value: c.S7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 23, ea: c.SP + unchecked((uint)(84)), value: c.S7);
        c.S7 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 23, src: 4, val: c.S7);
        b.WriteU32(addr: c.SP + unchecked((uint)(92)), value: c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 31, ea: c.SP + unchecked((uint)(92)), value: c.RA);
        b.WriteU32(addr: c.SP + unchecked((uint)(88)), value: c.FP);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 30, ea: c.SP + unchecked((uint)(88)), value: c.FP);
        b.WriteU32(addr: c.SP + unchecked((uint)(80)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 22, ea: c.SP + unchecked((uint)(80)), value: c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(76)), value: c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 21, ea: c.SP + unchecked((uint)(76)), value: c.S5);
        b.WriteU32(addr: c.SP + unchecked((uint)(72)), value: c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 20, ea: c.SP + unchecked((uint)(72)), value: c.S4);
        b.WriteU32(addr: c.SP + unchecked((uint)(68)), value: c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 19, ea: c.SP + unchecked((uint)(68)), value: c.S3);
        b.WriteU32(addr: c.SP + unchecked((uint)(64)), value: c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 18, ea: c.SP + unchecked((uint)(64)), value: c.S2);
        b.WriteU32(addr: c.SP + unchecked((uint)(60)), value: c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 17, ea: c.SP + unchecked((uint)(60)), value: c.S1);
        b.WriteU32(addr: c.SP + unchecked((uint)(56)), value: c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 16, ea: c.SP + unchecked((uint)(56)), value: c.S0);
        // The word at +100 is used as a byte index into the array at +592, and it is read before
        // -1 is stored to +1408.
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(100)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(100)), val: c.V0);
        c.V1 = unchecked((uint)(-1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 3, val: c.V1);
        b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 3, ea: c.S7 + unchecked((uint)(1408)), value: c.V1);
        {
            uint _a = c.S7;
            uint _b = c.V0;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 23, s2: 2, val: c.V0, v1: _a, v2: _b);
        }
        c.V0 = b.ReadU8(addr: c.V0 + unchecked((uint)(592)));
        // A byte load carries no tracked precision, so register 2's shadow is dropped here instead
        // of being copied from memory.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(reg: 2);
        // When the byte at +592 plus the index is zero, +100 is set to -1, using the same -1 that
        // was just written to +1408.
        if (c.V0 == 0) {
            b.WriteU32(addr: c.S7 + unchecked((uint)(100)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 3, ea: c.S7 + unchecked((uint)(100)), value: c.V1);
        }
        // systemtask is called with A0 = 0 before any drawing, and the ramps are computed only
        // after it returns.
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 0, val: c.A0);
        // Before each call, RA is loaded with this call site's guest return address. Callees that
        // save RA, or return through it, then see the address they would get from a real jal.
        c.RA = unchecked((uint)(2147776692));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        nfs4_nfs4.systemtask(c, m);
        // The halfword at +92 is read once here and drives three fade ramps. 2v-128 goes to SP+40,
        // v goes to SP+48, and 4v goes to S0. Each is clamped to 0..128, so the pieces reach full
        // value at different counter values.
        c.V0 = b.ReadU16(addr: c.S7 + unchecked((uint)(92)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 2, ea: c.S7 + unchecked((uint)(92)), val: c.V0);
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
        }
        c.A1 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 2, val: c.A1);
        {
            uint _src = c.V0;
            c.A0 = c.V0 - unchecked((uint)(128));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 2, value: unchecked(unchecked((short)(-128))), dVal: c.A0, sVal: _src);
        }
        {
            uint _src = c.A0;
            c.V0 = c.A0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 4, shift: 16, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 3, src: 2, shift: 16, val: c.V1, sVal: _src);
        }
        // Clamps 2v-128 into 0..128, where v is the counter from +92, and stores the result at
        // SP+40. The fall-through is deliberate: a value of exactly 128 passes both tests and is
        // kept as it is. Examples: v=64 gives 0, v=100 gives 72, v=128 gives 128, and v=200 gives
        // 272, which is clamped to 128. So this ramp stays at zero until v passes 64 and is full
        // at v=128.
        c.V0 = (uint)(((int)c.V1 < 128 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(128)), val: c.V0, sVal: c.V1);
        if (c.V0 == 0) {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(129)), val: c.V0, sVal: c.V1);
            if (c.V0 == 0) {
                c.A0 = 128;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 4, val: c.A0);
            }
        } else {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(129)), val: c.V0, sVal: c.V1);
            if ((int)c.V1 <= 0) {
                c.A0 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 0, val: c.A0);
            }
        }
        b.WriteU16(addr: c.SP + unchecked((uint)(40)), value: (ushort)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 4, ea: c.SP + unchecked((uint)(40)), value: c.A0);
        {
            uint _src = c.A1;
            c.V0 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 5, shift: 16, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            // Shifting left 16 and then arithmetic-right 17 takes the low 16 bits of 2v as a
            // signed value and halves them, which gives back v for any v that fits. Example: v=100
            // gives 100. If 2v no longer fits in 16 signed bits it wraps negative: v=20000 gives
            // -12768, which the next tests clamp to 0.
            c.A0 = unchecked((uint)(((int)c.V0) >> (int)17));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 4, src: 2, shift: 17, val: c.A0, sVal: _src);
        }
        c.V1 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 3, src: 4, val: c.V1);
        c.V0 = (uint)(((int)c.V1 < 128 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(128)), val: c.V0, sVal: c.V1);
        if (c.V0 == 0) {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(129)), val: c.V0, sVal: c.V1);
        } else {
            c.V0 = (uint)(((int)c.V1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(129)), val: c.V0, sVal: c.V1);
        }
        // Stores v clamped into 0..128 at SP+48. The V0 tested here holds the "below 129" result
        // from whichever branch ran. For v above 128 the last branch writes v first and then
        // overwrites it with 128, so only 128 remains. Examples: v=0 gives 0, v=100 gives 100,
        // v=129 gives 128. This value is the fade passed to every grid line below.
        if ((int)c.V1 <= 0) {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 0, ea: c.SP + unchecked((uint)(48)), value: 0);
        } else if (c.V0 != 0) {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 4, ea: c.SP + unchecked((uint)(48)), value: c.A0);
        } else {
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 4, ea: c.SP + unchecked((uint)(48)), value: c.A0);
            c.T2 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 10, val: c.T2);
            b.WriteU16(addr: c.SP + unchecked((uint)(48)), value: (ushort)c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 10, ea: c.SP + unchecked((uint)(48)), value: c.T2);
        }
        {
            uint _src = c.A1;
            c.V0 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 5, shift: 16, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.A1 = unchecked((uint)(((int)c.V0) >> (int)15));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 2, shift: 15, val: c.A1, sVal: _src);
        }
        {
            uint _src = c.A1;
            c.V0 = (uint)(((int)c.A1 < 129 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 5, value: unchecked((short)(129)), val: c.V0, sVal: _src);
        }
        if (c.V0 == 0) {
            c.A1 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 5, val: c.A1);
        }
        if ((int)c.A1 < 0) {
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 0, val: c.A1);
        }
        // A nonzero word at +1364 means the slot arrays have already been wiped. In that case the
        // whole prompt and refresh block is skipped and execution goes straight to
        // DrawMemCardStuff. Only the path below sets +1364, and it only ever writes 1.
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(1364)), val: c.V0);
        if (c.V0 != 0) {
            c.S0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 5, val: c.S0);
        } else {
            c.S0 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 5, val: c.S0);
            // The counter at +92 is reloaded here sign-extended, and only a zero or nonzero test
            // is made on it.
            c.V1 = (uint)(unchecked((short)b.ReadU16(addr: c.S7 + unchecked((uint)(92)))));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.S7 + unchecked((uint)(92)), val: c.V1);
            c.V0 = 637;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 2, val: c.V0);
            // Records whether the wipe below ran, so the step that seeds +1432 is skipped on the
            // same pass. After a wipe, +1432 keeps the value it had before.
            bool slotsCleared = false;
            // When the counter at +92 is nonzero, only the prompt id 637 is set. The elapsed-value
            // check and the wipe happen only while the counter is exactly zero.
            if (c.V1 != 0) {
                b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.S7 + unchecked((uint)(1408)), value: c.V0);
            } else {
                b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.S7 + unchecked((uint)(1408)), value: c.V0);
                c.V0 = unchecked((uint)(2148794368));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
                c.V0 = b.ReadU32(addr: c.V0 - unchecked((uint)(4212)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.V0 - unchecked((uint)(4212)), val: c.V0);
                c.V1 = b.ReadU32(addr: c.S7 + unchecked((uint)(1432)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 3, ea: c.S7 + unchecked((uint)(1432)), val: c.V1);
                {
                    uint _a = c.V0;
                    uint _b = c.V1;
                    c.V0 = _a - _b;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 2, s1: 2, s2: 3, val: c.V0, v1: _a, v2: _b);
                }
                {
                    uint _src = c.V0;
                    // The compare is signed. A difference of 128 or less, or a negative one, skips
                    // the wipe and sets only A0=1. Example: global 1000 and +1432 at 900 give 100,
                    // so there is no wipe; +1432 at 800 gives 200, so the wipe runs. If +1432 is
                    // still zero, the raw global value is compared instead.
                    c.V0 = (uint)(((int)c.V0 < 129 ? 1 : 0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 2, value: unchecked((short)(129)), val: c.V0, sVal: _src);
                }
                if (c.V0 != 0) {
                    c.A0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 4, val: c.A0);
                } else {
                    c.A0 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 4, val: c.A0);
                    c.A1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 0, val: c.A1);
                    c.RA = unchecked((uint)(2147776928));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
                    // func_800347D4 is called with A0=1 and A1=0 before the slot state is wiped.
                    // Keep this call ahead of the loop so the callee still sees the old slot
                    // state.
                    func_800347D4(c, m);
                    c.V1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 3, src: 0, val: c.V1);
                    c.A1 = 128;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 5, val: c.A1);
                    c.A0 = c.S7;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
                    {
                        // Runs 15 times, with V1 counting 0..14. Each pass clears one byte in each
                        // of three consecutive 15-byte arrays at +592, +607 and +622, which
                        // together cover +592 to +636. It also writes 128 to one halfword of the
                        // array at +1330, with A0 stepping by 2 each pass, so +1330 to +1358 all
                        // become 128. The loop bound 15 must match the array length: a larger
                        // bound would run into the next array.
                        while (true) {
                            // Interrupts are polled once per pass of every loop in this method.
                            // Removing the call would delay servicing until the next poll outside
                            // the loop.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            {
                                uint _a = c.S7;
                                uint _b = c.V1;
                                c.V0 = _a + _b;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 23, s2: 3, val: c.V0, v1: _a, v2: _b);
                            }
                            b.WriteU8(addr: c.V0 + unchecked((uint)(592)), value: (byte)0);
                            // The wiped bytes have their shadow values dropped too, so later
                            // tracked loads from these addresses do not pick up old precision
                            // data.
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(addr: c.V0 + unchecked((uint)(592)), val: 0);
                            b.WriteU8(addr: c.V0 + unchecked((uint)(607)), value: (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(addr: c.V0 + unchecked((uint)(607)), val: 0);
                            b.WriteU8(addr: c.V0 + unchecked((uint)(622)), value: (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(addr: c.V0 + unchecked((uint)(622)), val: 0);
                            b.WriteU16(addr: c.A0 + unchecked((uint)(1330)), value: (ushort)c.A1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 5, ea: c.A0 + unchecked((uint)(1330)), value: c.A1);
                            {
                                uint _a = c.V1;
                                c.V1 = c.V1 + 1;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 3, src: 3, value: 1, dVal: c.V1, sVal: _a);
                            }
                            {
                                uint _src = c.V1;
                                c.V0 = (uint)(((int)c.V1 < 15 ? 1 : 0));
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 3, value: unchecked((short)(15)), val: c.V0, sVal: _src);
                            }
                            if (c.V0 == 0) break;
                            {
                                uint _a = c.A0;
                                c.A0 = c.A0 + 2;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 4, value: 2, dVal: c.A0, sVal: _a);
                            }
                        }
                        {
                            uint _a = c.A0;
                            c.A0 = c.A0 + 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 4, value: 2, dVal: c.A0, sVal: _a);
                        }
                        c.V0 = 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 2, val: c.V0);
                        // Marks the wipe as done. From here on, +1364 makes later calls skip this
                        // block, lets DrawMemCardStuff run, and enables SetEnablings at the end of
                        // this call.
                        b.WriteU32(addr: c.S7 + unchecked((uint)(1364)), value: c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.S7 + unchecked((uint)(1364)), value: c.V0);
                        slotsCleared = true;
                    }
                }
            }
            // +1432 is written only while it is zero, so it holds the first global value seen and
            // is not moved forward on later frames. Every later elapsed check measures from that
            // first value.
            if (!slotsCleared) {
                c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1432)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(1432)), val: c.V0);
                if (c.V0 != 0) {
                    c.V0 = unchecked((uint)(2148794368));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
                } else {
                    c.V0 = unchecked((uint)(2148794368));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
                    c.V0 = b.ReadU32(addr: c.V0 - unchecked((uint)(4212)));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.V0 - unchecked((uint)(4212)), val: c.V0);
                    b.WriteU32(addr: c.S7 + unchecked((uint)(1432)), value: c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.S7 + unchecked((uint)(1432)), value: c.V0);
                }
            }
            c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(1364)), val: c.V0);
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        }
        // DrawMemCardStuff runs only after the wipe and only while the ramp at SP+40 is below 128.
        // Once that ramp is full it is no longer called. Its second argument is S0, the 4v ramp,
        // sign-extended to 16 bits.
        if (c.V0 != 0) {
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(40)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 10, ea: c.SP + unchecked((uint)(40)), val: c.T2);
            c.V1 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 3, val: c.V1);
            {
                uint _src = c.T2;
                c.V0 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 10, shift: 16, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _src);
            }
            if (c.V0 == c.V1) {
                c.A0 = c.S7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
            } else {
                c.A0 = c.S7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
                {
                    uint _src = c.S0;
                    c.A1 = c.S0 << (int)16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 16, shift: 16, val: c.A1, sVal: _src);
                }
                {
                    uint _src = c.A1;
                    c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _src);
                }
                c.RA = unchecked((uint)(2147777068));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
                DrawMemCardStuff__14tScreenMemcards(c, m);
            }
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        {
            uint _a = c.V1;
            c.V1 = c.V1 + unchecked((uint)(6992));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 3, src: 3, value: unchecked(unchecked((short)(6992))), dVal: c.V1, sVal: _a);
        }
        // A byte global selects one word from a table of 4-byte entries at base+6992. Example: a
        // byte of 3 reads the word at base+6992+12. That word is the first argument to
        // CalcFadeVal, and the 4v ramp is the second.
        c.V0 = b.ReadU8(addr: c.V0 + unchecked((uint)(6857)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(reg: 2);
        {
            uint _src = c.S0;
            c.A1 = c.S0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 16, shift: 16, val: c.A1, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 2, val: c.V0, sVal: _src);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 2, s2: 3, val: c.V0, v1: _a, v2: _b);
        }
        c.A0 = b.ReadU32(addr: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 4, ea: c.V0, val: c.A0);
        {
            uint _src = c.A1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _src);
        }
        c.RA = unchecked((uint)(2147777108));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        CalcFadeVal__Fii(c, m);
        c.S0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 2, val: c.S0);
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1412)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(1412)), val: c.V0);
        c.V1 = unchecked((uint)(-1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 3, val: c.V1);
        // A word at +1412 other than -1 takes priority over the id set earlier in this call,
        // including 637. With -1 there, +1408 keeps whatever this call chose.
        if (c.V0 != c.V1) {
            b.WriteU32(addr: c.S7 + unchecked((uint)(1408)), value: c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.S7 + unchecked((uint)(1408)), value: c.V0);
        }
        c.A0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1408)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 4, ea: c.S7 + unchecked((uint)(1408)), val: c.A0);
        // The text id is turned into a string with TextSys_Word, and sprintf formats it into the
        // buffer at +1368. When +1408 is still -1 this is skipped, and the buffer keeps the text
        // from an earlier call, which is drawn again below.
        if (c.A0 != c.V1) {
            c.RA = unchecked((uint)(2147777156));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            nfs4_nfs4.TextSys_Word__Fi(c, m);
            {
                uint _a = c.S7;
                c.A0 = c.S7 + unchecked((uint)(1368));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 23, value: unchecked(unchecked((short)(1368))), dVal: c.A0, sVal: _a);
            }
            c.A1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 2, val: c.A1);
            c.RA = unchecked((uint)(2147777168));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            nfs4_nfs4.sprintf(c, m);
        }
        {
            uint _a = c.S7;
            c.A0 = c.S7 + unchecked((uint)(1368));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 23, value: unchecked(unchecked((short)(1368))), dVal: c.A0, sVal: _a);
        }
        {
            uint _a = c.SP;
            c.A1 = c.SP + unchecked((uint)(32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 5, src: 29, value: 32, dVal: c.A1, sVal: _a);
        }
        c.A2 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 6, src: 16, val: c.A2);
        c.A3 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 7, val: c.A3);
        // S6 is built in two steps, upper half then lower half, and ends as 0x00505050. It is
        // passed through the stack argument slots to both SubtractiveBox calls.
        c.S6 = 5242880;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 22, val: c.S6);
        {
            uint _src = c.S6;
            c.S6 = c.S6 | unchecked((uint)(20560));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(dstReg: 22, src: 22, value: unchecked((ushort)(20560)), dVal: c.S6, sVal: _src);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        c.T0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11712)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 8, ea: c.V0 + unchecked((uint)(11712)), val: c.T0);
        c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11716)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.V1 + unchecked((uint)(11716)), val: c.V1);
        c.V0 = 190;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 2, val: c.V0);
        // Builds the rectangle at SP+32 as four halfwords: two globals at +32 and +34, then 190 at
        // +36 and 0 at +38. A1 points at it as the RECT reference for the word-wrap call.
        b.WriteU16(addr: c.SP + unchecked((uint)(36)), value: (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 2, ea: c.SP + unchecked((uint)(36)), value: c.V0);
        b.WriteU16(addr: c.SP + unchecked((uint)(38)), value: (ushort)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 0, ea: c.SP + unchecked((uint)(38)), value: 0);
        b.WriteU16(addr: c.SP + unchecked((uint)(32)), value: (ushort)c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 8, ea: c.SP + unchecked((uint)(32)), value: c.T0);
        b.WriteU16(addr: c.SP + unchecked((uint)(34)), value: (ushort)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(target: 3, ea: c.SP + unchecked((uint)(34)), value: c.V1);
        // SP+16 and SP+20 are the fifth and sixth argument slots of the standard MIPS calling
        // convention, because only four arguments travel in A0-A3. Here the call gets 0 and 0
        // after A2 = the fade and A3 = 2.
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(16)), value: 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(20)), value: 0);
        c.RA = unchecked((uint)(2147777240));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        FETextRender_WordWrapTextRGBJustify__FPcR4RECTiiib(c, m);
        c.A0 = (uint)(unchecked((short)b.ReadU16(addr: c.S7 + unchecked((uint)(1436)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 4, ea: c.S7 + unchecked((uint)(1436)), val: c.A0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        {
            uint _a = c.A0;
            // The halfword at +1436 is sign-extended and offset by 660 to form a text id. Example:
            // 2 gives id 662. The resulting string is drawn by FETextRender_FullTextRGB with the
            // position from two globals, the CalcFadeVal result as colour, 0 in the fifth slot and
            // 2 in the sixth.
            c.A0 = c.A0 + unchecked((uint)(660));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 4, value: unchecked(unchecked((short)(660))), dVal: c.A0, sVal: _a);
        }
        c.RA = unchecked((uint)(2147777256));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        nfs4_nfs4.TextSys_Word__Fi(c, m);
        c.A0 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 2, val: c.A0);
        c.V0 = 2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 2, val: c.V0);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.SP + unchecked((uint)(20)), value: c.V0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
        c.A1 = (uint)(unchecked((short)b.ReadU16(addr: c.V0 + unchecked((uint)(11704)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 5, ea: c.V0 + unchecked((uint)(11704)), val: c.A1);
        c.A2 = (uint)(unchecked((short)b.ReadU16(addr: c.T2 + unchecked((uint)(11708)))));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 6, ea: c.T2 + unchecked((uint)(11708)), val: c.A2);
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 7, src: 16, val: c.A3);
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(16)), value: 0);
        c.RA = unchecked((uint)(2147777296));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        FETextRender_FullTextRGB__FPcssics(c, m);
        c.S5 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 21, val: c.S5);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        c.A2 = b.ReadU16(addr: c.V0 + unchecked((uint)(11688)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 6, ea: c.V0 + unchecked((uint)(11688)), val: c.A2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
        c.S4 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 20, val: c.S4);
        c.S3 = b.ReadU16(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 19, ea: c.S5 + unchecked((uint)(11652)), val: c.S3);
        c.S2 = b.ReadU16(addr: c.T2 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 18, ea: c.T2 + unchecked((uint)(11656)), val: c.S2);
        c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11692)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.V1 + unchecked((uint)(11692)), val: c.V1);
        c.A3 = b.ReadU16(addr: c.V0 + unchecked((uint)(11676)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 7, ea: c.V0 + unchecked((uint)(11676)), val: c.A3);
        c.S1 = b.ReadU16(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 17, ea: c.S4 + unchecked((uint)(11680)), val: c.S1);
        c.FP = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 30, src: 0, val: c.FP);
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 22, ea: c.SP + unchecked((uint)(16)), value: c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 22, ea: c.SP + unchecked((uint)(20)), value: c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(24)), value: 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(28)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(28)), value: 0);
        {
            // The box origin is x = g11652 - g11688 and y = g11656 - g11692 - (g11676 + 4). Each
            // is cut to a signed 16-bit value, as the callees take shorts.
            uint _a = c.S3;
            uint _b = c.A2;
            c.S3 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 19, s1: 19, s2: 6, val: c.S3, v1: _a, v2: _b);
        }
        {
            uint _a = c.S3;
            c.S3 = c.S3 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 19, src: 19, shift: 16, val: c.S3, sVal: _a);
        }
        {
            uint _a = c.S3;
            c.S3 = unchecked((uint)(((int)c.S3) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 19, src: 19, shift: 16, val: c.S3, sVal: _a);
        }
        c.A0 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 19, val: c.A0);
        {
            uint _a = c.S2;
            uint _b = c.V1;
            c.S2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 18, s1: 18, s2: 3, val: c.S2, v1: _a, v2: _b);
        }
        {
            uint _a = c.A3;
            c.V0 = c.A3 + unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 2, src: 7, value: unchecked(unchecked((short)(4))), dVal: c.V0, sVal: _a);
        }
        {
            uint _a = c.S2;
            uint _b = c.V0;
            c.S2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 18, s1: 18, s2: 2, val: c.S2, v1: _a, v2: _b);
        }
        {
            uint _a = c.S2;
            c.S2 = c.S2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 18, src: 18, shift: 16, val: c.S2, sVal: _a);
        }
        {
            uint _a = c.S2;
            c.S2 = unchecked((uint)(((int)c.S2) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 18, src: 18, shift: 16, val: c.S2, sVal: _a);
        }
        c.A1 = c.S2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 18, val: c.A1);
        {
            uint _a = c.A2;
            c.A2 = c.A2 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 6, src: 6, shift: 1, val: c.A2, sVal: _a);
        }
        {
            // The box width is g11680 + 2*g11688 + 2, which widens it by g11688 plus one pixel on
            // each side of g11680.
            uint _a = c.S1;
            uint _b = c.A2;
            c.S1 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 17, s1: 17, s2: 6, val: c.S1, v1: _a, v2: _b);
        }
        {
            uint _a = c.S1;
            c.S1 = c.S1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 17, src: 17, value: 2, dVal: c.S1, sVal: _a);
        }
        {
            uint _a = c.S1;
            c.S1 = c.S1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 17, src: 17, shift: 16, val: c.S1, sVal: _a);
        }
        {
            uint _a = c.S1;
            c.S1 = unchecked((uint)(((int)c.S1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 17, src: 17, shift: 16, val: c.S1, sVal: _a);
        }
        c.A2 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 6, src: 17, val: c.A2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        {
            uint _a = c.V1;
            c.V1 = c.V1 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 3, src: 3, shift: 1, val: c.V1, sVal: _a);
        }
        c.V0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11684)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 2, ea: c.V0 + unchecked((uint)(11684)), val: c.V0);
        {
            uint _a = c.A3;
            c.A3 = c.A3 + unchecked((uint)(6));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 7, src: 7, value: unchecked(unchecked((short)(6))), dVal: c.A3, sVal: _a);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 2, s2: 3, val: c.V0, v1: _a, v2: _b);
        }
        {
            uint _a = c.V0;
            uint _b = c.A3;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 2, s2: 7, val: c.V0, v1: _a, v2: _b);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _a);
        }
        {
            uint _a = c.V0;
            // Halves the total box height g11684 + 2*g11692 + g11676 + 6, rounding toward zero.
            // The shift right by 31 adds 1 only for negative totals before the arithmetic halving.
            // Examples: 101 gives 50, and -101 gives -50 rather than -51.
            c.S0 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 16, src: 2, shift: 16, val: c.S0, sVal: _a);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 >> (int)31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(dstReg: 2, src: 2, shift: 31, val: c.V0, sVal: _src);
        }
        {
            uint _a = c.S0;
            uint _b = c.V0;
            c.S0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 16, s1: 16, s2: 2, val: c.S0, v1: _a, v2: _b);
        }
        {
            uint _src = c.S0;
            c.S0 = unchecked((uint)(((int)c.S0) >> (int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 16, src: 16, shift: 1, val: c.S0, sVal: _src);
        }
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 7, src: 16, val: c.A3);
        c.RA = unchecked((uint)(2147777480));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        // First half: the top box starts at y with half the height. It gets S6 in stack slots 16
        // and 20 and zero in slots 24 and 28.
        SubtractiveBox__Fiiiiiiii(c, m);
        c.A0 = c.S3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 19, val: c.A0);
        {
            uint _a = c.S2;
            uint _b = c.S0;
            c.A1 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 5, s1: 18, s2: 16, val: c.A1, v1: _a, v2: _b);
        }
        c.A2 = c.S1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 6, src: 17, val: c.A2);
        c.A3 = c.S0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 7, src: 16, val: c.A3);
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(16)), value: 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(20)), value: 0);
        b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 22, ea: c.SP + unchecked((uint)(24)), value: c.S6);
        b.WriteU32(addr: c.SP + unchecked((uint)(28)), value: c.S6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 22, ea: c.SP + unchecked((uint)(28)), value: c.S6);
        c.RA = unchecked((uint)(2147777516));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        // Second half: the bottom box starts at y + half, with S6 moved into slots 24 and 28 and
        // zeros in 16 and 20. The two calls must keep these slot sets swapped.
        SubtractiveBox__Fiiiiiiii(c, m);
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 0, val: c.A0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        // The outline squares read the layout globals as full words, unlike the halfword reads
        // elsewhere. The first square is inset from g11652 by 2 and from g11708 by 2, is 4
        // narrower than g11680, and uses g11672 - 1 as its stack argument.
        c.A1 = b.ReadU32(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 5, ea: c.S5 + unchecked((uint)(11652)), val: c.A1);
        c.A2 = b.ReadU32(addr: c.T2 + unchecked((uint)(11708)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 6, ea: c.T2 + unchecked((uint)(11708)), val: c.A2);
        c.A3 = b.ReadU32(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 7, ea: c.S4 + unchecked((uint)(11680)), val: c.A3);
        c.V0 = b.ReadU32(addr: c.V0 + unchecked((uint)(11672)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.V0 + unchecked((uint)(11672)), val: c.V0);
        {
            uint _a = c.A1;
            c.A1 = c.A1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 5, src: 5, value: unchecked(unchecked((short)(2))), dVal: c.A1, sVal: _a);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 - unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 6, src: 6, value: unchecked(unchecked((short)(-2))), dVal: c.A2, sVal: _a);
        }
        {
            uint _a = c.A3;
            c.A3 = c.A3 - unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 7, src: 7, value: unchecked(unchecked((short)(-4))), dVal: c.A3, sVal: _a);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 - unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 2, src: 2, value: unchecked(unchecked((short)(-1))), dVal: c.V0, sVal: _a);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.SP + unchecked((uint)(16)), value: c.V0);
        c.RA = unchecked((uint)(2147777568));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        c.A0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 0, val: c.A0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.T2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
        c.A1 = b.ReadU32(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 5, ea: c.S5 + unchecked((uint)(11652)), val: c.A1);
        c.V1 = b.ReadU32(addr: c.V0 + unchecked((uint)(11664)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 3, ea: c.V0 + unchecked((uint)(11664)), val: c.V1);
        c.A2 = b.ReadU32(addr: c.T2 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 6, ea: c.T2 + unchecked((uint)(11656)), val: c.A2);
        c.A3 = b.ReadU32(addr: c.S4 + unchecked((uint)(11680)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 7, ea: c.S4 + unchecked((uint)(11680)), val: c.A3);
        {
            uint _a = c.A1;
            c.A1 = c.A1 + unchecked((uint)(2));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 5, src: 5, value: unchecked(unchecked((short)(2))), dVal: c.A1, sVal: _a);
        }
        {
            uint _src = c.V1;
            // Adds 5*g11664 + 1 to g11656 for the second square's top. Example: a step of 20 puts
            // it 101 below g11656, which lines up with the bottom of the horizontal rows drawn
            // below.
            c.V0 = c.V1 << (int)2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 3, shift: 2, val: c.V0, sVal: _src);
        }
        {
            uint _a = c.V0;
            uint _b = c.V1;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 2, s2: 3, val: c.V0, v1: _a, v2: _b);
        }
        {
            uint _a = c.A2;
            uint _b = c.V0;
            c.A2 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 6, s1: 6, s2: 2, val: c.A2, v1: _a, v2: _b);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 + unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 6, src: 6, value: unchecked(unchecked((short)(1))), dVal: c.A2, sVal: _a);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.V0 = b.ReadU32(addr: c.V0 + unchecked((uint)(11668)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.V0 + unchecked((uint)(11668)), val: c.V0);
        {
            uint _a = c.A3;
            c.A3 = c.A3 - unchecked((uint)(4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 7, src: 7, value: unchecked(unchecked((short)(-4))), dVal: c.A3, sVal: _a);
        }
        {
            uint _a = c.V0;
            c.V0 = c.V0 - unchecked((uint)(1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 2, src: 2, value: unchecked(unchecked((short)(-1))), dVal: c.V0, sVal: _a);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.SP + unchecked((uint)(16)), value: c.V0);
        c.RA = unchecked((uint)(2147777640));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        PSXDrawSquare__Fiiiii(c, m);
        c.S0 = b.ReadU16(addr: c.S5 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 16, ea: c.S5 + unchecked((uint)(11652)), val: c.S0);
        // Draws four vertical lines, FP = 0..3, starting at x = g11652 and stepping by g11660.
        // Example: x = 40 and a step of 30 give x = 40, 70, 100 and 130. Each line starts at y =
        // g11656 - g11692 - g11676 and uses the SP+48 ramp as A3.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
            {
                uint _src = c.S0;
                c.A1 = c.S0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 16, shift: 16, val: c.A1, sVal: _src);
            }
            {
                uint _src = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _src);
            }
            {
                uint _src = c.FP;
                c.V0 = c.FP << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 30, shift: 16, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 3, src: 2, shift: 16, val: c.V1, sVal: _src);
            }
            {
                // Computes FP mod 2 the way C's signed % does, as FP - ((FP + sign) >> 1) * 2. It
                // is stored in the fifth argument slot, so consecutive lines alternate 0, 1, 0, 1.
                uint _src = c.V0;
                c.V0 = c.V0 >> (int)31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(dstReg: 2, src: 2, shift: 31, val: c.V0, sVal: _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 3, s2: 2, val: c.V0, v1: _a, v2: _b);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 3, s1: 3, s2: 2, val: c.V1, v1: _a, v2: _b);
            }
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 3, src: 3, shift: 16, val: c.V1, sVal: _src);
            }
            {
                uint _src = c.V1;
                c.V1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 3, src: 3, shift: 16, val: c.V1, sVal: _src);
            }
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(48)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 10, ea: c.SP + unchecked((uint)(48)), val: c.T2);
            c.S2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 18, val: c.S2);
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 3, ea: c.SP + unchecked((uint)(16)), value: c.V1);
            c.V1 = b.ReadU16(addr: c.S2 + unchecked((uint)(11676)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.S2 + unchecked((uint)(11676)), val: c.V1);
            {
                uint _src = c.T2;
                c.S1 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 17, src: 10, shift: 16, val: c.S1, sVal: _src);
            }
            c.T2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
            c.A2 = b.ReadU16(addr: c.T2 + unchecked((uint)(11656)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 6, ea: c.T2 + unchecked((uint)(11656)), val: c.A2);
            c.T2 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 10, val: c.T2);
            c.V0 = b.ReadU16(addr: c.T2 + unchecked((uint)(11692)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 2, ea: c.T2 + unchecked((uint)(11692)), val: c.V0);
            {
                uint _src = c.S1;
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 7, src: 17, shift: 16, val: c.A3, sVal: _src);
            }
            {
                uint _a = c.A2;
                uint _b = c.V0;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 6, s1: 6, s2: 2, val: c.A2, v1: _a, v2: _b);
            }
            {
                uint _a = c.A2;
                uint _b = c.V1;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 6, s1: 6, s2: 3, val: c.A2, v1: _a, v2: _b);
            }
            {
                uint _a = c.A2;
                c.A2 = c.A2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
            }
            {
                uint _a = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
            }
            c.RA = unchecked((uint)(2147777752));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            DrawVerticalLine__14tScreenMemcardssss(c, m);
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
            {
                uint _a = c.FP;
                c.V0 = c.FP + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 2, src: 30, value: unchecked(unchecked((short)(1))), dVal: c.V0, sVal: _a);
            }
            c.FP = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 30, src: 2, val: c.FP);
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _src);
            }
            c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11660)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.V1 + unchecked((uint)(11660)), val: c.V1);
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0 < 4 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 2, value: unchecked((short)(4)), val: c.V0, sVal: _src);
            }
            // The test uses FP after the increment, so the loop body runs for FP = 0, 1, 2 and 3
            // and stops when FP reaches 4.
            if (c.V0 == 0) break;
            {
                uint _a = c.S0;
                uint _b = c.V1;
                c.S0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 16, s1: 16, s2: 3, val: c.S0, v1: _a, v2: _b);
            }
        }
        {
            uint _a = c.S0;
            uint _b = c.V1;
            c.S0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 16, s1: 16, s2: 3, val: c.S0, v1: _a, v2: _b);
        }
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        // S0 is loaded with the row start g11656 before the branch, because the six-row loop below
        // needs it whether or not the extra line is drawn.
        c.V1 = b.ReadU32(addr: c.S2 + unchecked((uint)(11676)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 3, ea: c.S2 + unchecked((uint)(11676)), val: c.V1);
        c.S0 = b.ReadU16(addr: c.V0 + unchecked((uint)(11656)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 16, ea: c.V0 + unchecked((uint)(11656)), val: c.S0);
        // The extra horizontal line is drawn only when the word g11676 is nonzero. It sits at
        // g11656 - g11676, uses a fixed 1 in the fifth slot, and uses the same x as the rows
        // below.
        if (c.V1 == 0) {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
        } else {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
            {
                uint _a = c.S1;
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 7, src: 17, shift: 16, val: c.A3, sVal: _a);
            }
            c.V0 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
            c.V1 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
            c.A1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11652)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 5, ea: c.V0 + unchecked((uint)(11652)), val: c.A1);
            c.V1 = b.ReadU16(addr: c.V1 + unchecked((uint)(11688)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 3, ea: c.V1 + unchecked((uint)(11688)), val: c.V1);
            c.A2 = b.ReadU16(addr: c.S2 + unchecked((uint)(11676)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 6, ea: c.S2 + unchecked((uint)(11676)), val: c.A2);
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 2, val: c.V0);
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.SP + unchecked((uint)(16)), value: c.V0);
            {
                uint _a = c.A1;
                uint _b = c.V1;
                c.A1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 5, s1: 5, s2: 3, val: c.A1, v1: _a, v2: _b);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
            }
            {
                uint _a = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
            }
            {
                uint _a = c.S0;
                uint _b = c.A2;
                c.A2 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 6, s1: 16, s2: 6, val: c.A2, v1: _a, v2: _b);
            }
            {
                uint _a = c.A2;
                c.A2 = c.A2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
            }
            {
                uint _a = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
            }
            c.RA = unchecked((uint)(2147777868));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            DrawHorizontalLine__14tScreenMemcardssss(c, m);
        }
        c.FP = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 30, src: 0, val: c.FP);
        c.S3 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 19, val: c.S3);
        c.S2 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 18, val: c.S2);
        // Draws six horizontal rows, FP = 0..5, starting at y = g11656 and stepping by g11664.
        // Each row starts at x = g11652 - g11688 and passes FP mod 2 in the fifth slot.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
            {
                uint _src = c.S0;
                c.A2 = c.S0 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 6, src: 16, shift: 16, val: c.A2, sVal: _src);
            }
            {
                uint _src = c.A2;
                c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _src);
            }
            {
                uint _src = c.FP;
                c.V0 = c.FP << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 30, shift: 16, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V1 = unchecked((uint)(((int)c.V0) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 3, src: 2, shift: 16, val: c.V1, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 >> (int)31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(dstReg: 2, src: 2, shift: 31, val: c.V0, sVal: _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 3, s2: 2, val: c.V0, v1: _a, v2: _b);
            }
            {
                uint _src = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
            }
            {
                uint _src = c.V0;
                c.V0 = c.V0 << (int)1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
            }
            {
                uint _a = c.V1;
                uint _b = c.V0;
                c.V1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 3, s1: 3, s2: 2, val: c.V1, v1: _a, v2: _b);
            }
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 3, src: 3, shift: 16, val: c.V1, sVal: _src);
            }
            c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(48)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 10, ea: c.SP + unchecked((uint)(48)), val: c.T2);
            c.A1 = b.ReadU16(addr: c.S3 + unchecked((uint)(11652)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 5, ea: c.S3 + unchecked((uint)(11652)), val: c.A1);
            c.V0 = b.ReadU16(addr: c.S2 + unchecked((uint)(11688)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 2, ea: c.S2 + unchecked((uint)(11688)), val: c.V0);
            {
                uint _src = c.V1;
                c.V1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 3, src: 3, shift: 16, val: c.V1, sVal: _src);
            }
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 3, ea: c.SP + unchecked((uint)(16)), value: c.V1);
            {
                uint _src = c.T2;
                c.S1 = c.T2 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 17, src: 10, shift: 16, val: c.S1, sVal: _src);
            }
            {
                uint _src = c.S1;
                c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 7, src: 17, shift: 16, val: c.A3, sVal: _src);
            }
            {
                uint _a = c.A1;
                uint _b = c.V0;
                c.A1 = _a - _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 5, s1: 5, s2: 2, val: c.A1, v1: _a, v2: _b);
            }
            {
                uint _a = c.A1;
                c.A1 = c.A1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
            }
            {
                uint _a = c.A1;
                c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
            }
            c.RA = unchecked((uint)(2147777968));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            DrawHorizontalLine__14tScreenMemcardssss(c, m);
            c.V0 = unchecked((uint)(2147811328));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
            {
                uint _a = c.FP;
                c.V1 = c.FP + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 3, src: 30, value: unchecked(unchecked((short)(1))), dVal: c.V1, sVal: _a);
            }
            c.FP = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 30, src: 3, val: c.FP);
            {
                uint _src = c.V1;
                c.V1 = c.V1 << (int)16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 3, src: 3, shift: 16, val: c.V1, sVal: _src);
            }
            {
                uint _src = c.V1;
                c.A1 = unchecked((uint)(((int)c.V1) >> (int)16));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 3, shift: 16, val: c.A1, sVal: _src);
            }
            c.T1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11664)));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 9, ea: c.V0 + unchecked((uint)(11664)), val: c.T1);
            {
                uint _src = c.A1;
                c.V0 = unchecked((uint)(((int)c.A1 < 6 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 5, value: unchecked((short)(6)), val: c.V0, sVal: _src);
            }
            {
                uint _a = c.S0;
                uint _b = c.T1;
                c.T0 = _a + _b;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 8, s1: 16, s2: 9, val: c.T0, v1: _a, v2: _b);
            }
            if (c.V0 == 0) break;
            c.S0 = c.T0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 8, val: c.S0);
        }
        c.S0 = c.T0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 8, val: c.S0);
        c.A0 = c.S7;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
        {
            uint _src = c.S1;
            c.A3 = unchecked((uint)(((int)c.S1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 7, src: 17, shift: 16, val: c.A3, sVal: _src);
        }
        {
            // The closing row's parity comes from A1, which is 6 after the loop, so it passes 0.
            uint _src = c.V1;
            c.V0 = c.V1 >> (int)31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(dstReg: 2, src: 3, shift: 31, val: c.V0, sVal: _src);
        }
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.V0 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 2, s1: 5, s2: 2, val: c.V0, v1: _a, v2: _b);
        }
        {
            uint _src = c.V0;
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)1));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 1, val: c.V0, sVal: _src);
        }
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.V0 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 2, s1: 5, s2: 2, val: c.V0, v1: _a, v2: _b);
        }
        {
            uint _src = c.V0;
            c.V0 = c.V0 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.V0 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 2, src: 2, shift: 16, val: c.V0, sVal: _src);
        }
        b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 2, ea: c.SP + unchecked((uint)(16)), value: c.V0);
        c.V0 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 2, val: c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        c.A1 = b.ReadU16(addr: c.V0 + unchecked((uint)(11652)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 5, ea: c.V0 + unchecked((uint)(11652)), val: c.A1);
        c.V0 = b.ReadU16(addr: c.V1 + unchecked((uint)(11688)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 2, ea: c.V1 + unchecked((uint)(11688)), val: c.V0);
        c.V1 = unchecked((uint)(2147811328));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(dstReg: 3, val: c.V1);
        c.A2 = b.ReadU16(addr: c.V1 + unchecked((uint)(11668)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 6, ea: c.V1 + unchecked((uint)(11668)), val: c.A2);
        {
            uint _a = c.A1;
            uint _b = c.V0;
            c.A1 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 5, s1: 5, s2: 2, val: c.A1, v1: _a, v2: _b);
        }
        {
            uint _a = c.A1;
            c.A1 = c.A1 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
        }
        {
            uint _a = c.A1;
            c.A1 = unchecked((uint)(((int)c.A1) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 5, src: 5, shift: 16, val: c.A1, sVal: _a);
        }
        {
            uint _a = c.A2;
            uint _b = c.T1;
            c.A2 = _a - _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(dstReg: 6, s1: 6, s2: 9, val: c.A2, v1: _a, v2: _b);
        }
        {
            // The closing row sits at T0 + g11668 - step, which is the last row plus g11668.
            // Example: start 40 and step 20 draw rows at 40, 60, 80, 100, 120 and 140 and leave T0
            // = 160. With g11668 = 10 the closing row is at 160 + 10 - 20 = 150.
            uint _a = c.T0;
            uint _b = c.A2;
            c.A2 = _a + _b;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(dstReg: 6, s1: 8, s2: 6, val: c.A2, v1: _a, v2: _b);
        }
        {
            uint _a = c.A2;
            c.A2 = c.A2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
        }
        {
            uint _a = c.A2;
            c.A2 = unchecked((uint)(((int)c.A2) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 6, src: 6, shift: 16, val: c.A2, sVal: _a);
        }
        c.RA = unchecked((uint)(2147778104));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
        DrawHorizontalLine__14tScreenMemcardssss(c, m);
        c.T2 = b.ReadU16(addr: c.SP + unchecked((uint)(40)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(dstReg: 10, ea: c.SP + unchecked((uint)(40)), val: c.T2);
        c.S0 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 16, src: 0, val: c.S0);
        {
            uint _src = c.T2;
            c.V0 = c.T2 << (int)16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(dstReg: 2, src: 10, shift: 16, val: c.V0, sVal: _src);
        }
        {
            uint _src = c.V0;
            c.S1 = unchecked((uint)(((int)c.V0) >> (int)16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(dstReg: 17, src: 2, shift: 16, val: c.S1, sVal: _src);
        }
        {
            uint _a = c.S0;
            c.A0 = c.S0 + unchecked((uint)(30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 16, value: unchecked(unchecked((short)(30))), dVal: c.A0, sVal: _a);
        }
        // Draws sixteen shapes with ids 30 to 45, all positioned at 0,0,0. Each gets the SP+40
        // ramp in the fifth slot, 0 in the sixth, and 0 as the pointer argument in the seventh.
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.A1 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 5, src: 0, val: c.A1);
            c.A2 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 6, src: 5, val: c.A2);
            c.A3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 7, src: 5, val: c.A3);
            b.WriteU32(addr: c.SP + unchecked((uint)(16)), value: c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 17, ea: c.SP + unchecked((uint)(16)), value: c.S1);
            b.WriteU32(addr: c.SP + unchecked((uint)(20)), value: 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(20)), value: 0);
            b.WriteU32(addr: c.SP + unchecked((uint)(24)), value: 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(target: 0, ea: c.SP + unchecked((uint)(24)), value: 0);
            c.RA = unchecked((uint)(2147778152));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            DrawShapeExtended__FiiiiiiP18tDrawShapeExtended(c, m);
            {
                uint _a = c.S0;
                c.S0 = c.S0 + unchecked((uint)(1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 16, src: 16, value: unchecked(unchecked((short)(1))), dVal: c.S0, sVal: _a);
            }
            {
                uint _src = c.S0;
                c.V0 = unchecked((uint)(((int)c.S0 < 16 ? 1 : 0)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(dstReg: 2, src: 16, value: unchecked((short)(16)), val: c.V0, sVal: _src);
            }
            if (c.V0 == 0) break;
            {
                uint _a = c.S0;
                c.A0 = c.S0 + unchecked((uint)(30));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 16, value: unchecked(unchecked((short)(30))), dVal: c.A0, sVal: _a);
            }
        }
        {
            uint _a = c.S0;
            c.A0 = c.S0 + unchecked((uint)(30));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 4, src: 16, value: unchecked(unchecked((short)(30))), dVal: c.A0, sVal: _a);
        }
        c.V0 = b.ReadU32(addr: c.S7 + unchecked((uint)(1364)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 2, ea: c.S7 + unchecked((uint)(1364)), val: c.V0);
        // SetEnablings runs only once +1364 is set, which includes the call that just performed
        // the wipe.
        if (c.V0 != 0) {
            c.A0 = c.S7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(dstReg: 4, src: 23, val: c.A0);
            c.RA = unchecked((uint)(2147778192));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(dstReg: 31, val: c.RA);
            SetEnablings__14tScreenMemcard(c, m);
        }
        // Restores the saved registers from the same slots they were saved to and then pops the
        // 96-byte frame. Any change to the frame size or slot offsets must be made in both the
        // save and the restore.
        c.RA = b.ReadU32(addr: c.SP + unchecked((uint)(92)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 31, ea: c.SP + unchecked((uint)(92)), val: c.RA);
        c.FP = b.ReadU32(addr: c.SP + unchecked((uint)(88)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 30, ea: c.SP + unchecked((uint)(88)), val: c.FP);
        c.S7 = b.ReadU32(addr: c.SP + unchecked((uint)(84)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 23, ea: c.SP + unchecked((uint)(84)), val: c.S7);
        c.S6 = b.ReadU32(addr: c.SP + unchecked((uint)(80)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 22, ea: c.SP + unchecked((uint)(80)), val: c.S6);
        c.S5 = b.ReadU32(addr: c.SP + unchecked((uint)(76)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 21, ea: c.SP + unchecked((uint)(76)), val: c.S5);
        c.S4 = b.ReadU32(addr: c.SP + unchecked((uint)(72)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 20, ea: c.SP + unchecked((uint)(72)), val: c.S4);
        c.S3 = b.ReadU32(addr: c.SP + unchecked((uint)(68)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 19, ea: c.SP + unchecked((uint)(68)), val: c.S3);
        c.S2 = b.ReadU32(addr: c.SP + unchecked((uint)(64)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 18, ea: c.SP + unchecked((uint)(64)), val: c.S2);
        c.S1 = b.ReadU32(addr: c.SP + unchecked((uint)(60)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 17, ea: c.SP + unchecked((uint)(60)), val: c.S1);
        c.S0 = b.ReadU32(addr: c.SP + unchecked((uint)(56)));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(dstReg: 16, ea: c.SP + unchecked((uint)(56)), val: c.S0);
        {
            uint _a = c.SP;
            c.SP = c.SP + unchecked((uint)(96));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(dstReg: 29, src: 29, value: unchecked(unchecked((short)(96))), dVal: c.SP, sVal: _a);
        }
    }
}
