/*
 * Fills a caller's output record for one slot index and stores one more word through a second
 * output pointer. The index picks a 4-byte word from one table and a 272-byte record from another.
 * If that word is zero, or bit 5 of the record's flag word at +116 is set, a 3-word position from
 * record+8 and a 36-byte block from record+48 are copied straight into the output. Otherwise the
 * position comes from record+32, and Camera_LookBack or Camera_AcquireTarget, chosen by bit 3,
 * fills the output from offset 12. Afterwards the signed halfword at record+112 selects, through a
 * jump table, whether the second output gets zero or the record's first word plus 172.
 */
#nullable disable
namespace Recompiled
{
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    
    public static partial class nfs4_nfs4
    {

        /// <summary>
        /// Runs as MIPS code over CpuContext: A0 holds the slot index, A1 the output record and A2
        /// the address that receives the final word. S0, S1 and RA live in a 40-byte stack frame
        /// for the whole call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Camera_GetAudioViewInfo__FiP17DRender_tCalcViewPP8coorddef_Orig(CpuContext c, IMemory m)
        {
            // Direct reads and writes go through PSMemory, while the callees and the dispatcher
            // still get the original IMemory.
            PSMemory b = (PSMemory)m;
            uint t0;
            uint t1;
            uint t2;
            uint t3;
            // The frame uses SP+24, +28 and +32 for S0, S1 and RA, and SP+16 for the fifth
            // argument of Camera_AcquireTarget.
            t0 = c.SP;
            c.SP = c.SP - 40u;
            // Each PgxpCpu call repeats the register or memory step just before it for PGXP
            // tracking, using MIPS register numbers such as 29 for SP. It does nothing unless
            // tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD8)), c.SP, t0);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // S0 keeps the slot index and A3 the output pointer, so both survive the argument
            // registers being reused below.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            t0 = c.S0;
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t0);
            c.V1 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t1 = c.V1;
            c.V1 = c.V1 - 6904u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xE508)), c.V1, t1);
            t0 = c.V0;
            t1 = c.V1;
            c.V0 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
            b.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            c.V0 = b.ReadU32(c.V0 + 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            // A nonzero table word leads to the flag checks. A zero word takes the plain copy path
            // in the else branch.
            if (c.V0 != 0)
            {
                // A2 is copied into callee-saved S1 because A2 is overwritten below and the
                // callees may change the argument registers.
                c.S1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                c.A0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(0x570)), c.A0, t0);
                t0 = c.S0;
                // Index times 17 times 16 gives the record stride of 272 bytes. For example, index
                // 2 puts the record 544 bytes past the base in A0.
                c.V0 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, t0);
                t1 = c.V0;
                t2 = c.S0;
                c.V0 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t1, t2);
                t3 = c.V0;
                c.A2 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 2, 4, c.A2, t3);
                c.V1 = c.A2 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 4, c.V1, c.A2, c.A0);
                // The flag word at record+116 decides which path fills the output.
                c.A1 = b.ReadU32(c.V1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 116u, c.A1);
                c.V0 = c.A1 >> 5;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 5, c.V0, c.A1);
                t0 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x1)), c.V0, t0);
                // Bit 5 clear means the output is computed by a call. Bit 5 set copies the
                // record's stored values instead.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x30)), c.V0, c.V1);
                    t0 = c.A1;
                    c.V0 = c.A1 >> 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 5, 3, c.V0, t0);
                    t0 = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(0x1)), c.V0, t0);
                    // With bit 3 clear, Camera_LookBack is used. With bit 3 set,
                    // Camera_AcquireTarget is used.
                    if (c.V0 == 0)
                    {
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        // The three words at record+32 become the output's position before the
                        // call writes from out+12 onward.
                        c.T0 = b.ReadU32(c.V1 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 32u, c.T0);
                        c.T1 = b.ReadU32(c.V1 + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 36u, c.T1);
                        c.T2 = b.ReadU32(c.V1 + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 40u, c.T2);
                        b.WriteU32(c.A3 + 0u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
                        b.WriteU32(c.A3 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4u, c.T1);
                        b.WriteU32(c.A3 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3 + 8u, c.T2);
                        // A0 becomes base+48 plus index*272, which is record+48, the first
                        // argument to Camera_LookBack. The second argument is out+12.
                        t0 = c.A0;
                        c.A0 = c.A0 + 48u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(0x30)), c.A0, t0);
                        t0 = c.A2;
                        t1 = c.A0;
                        c.A0 = t0 + t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 4, c.A0, t0, t1);
                        t0 = c.A3;
                        c.A1 = c.A3 + 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)(0xC)), c.A1, t0);
                        // RA gets a fixed return address as a jal would. Callees may save and
                        // restore it, so it is set before each call.
                        c.RA = 2148032256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Camera_LookBack__FP10matrixtdefT0(c, m);
                    }
                    else
                    {
                        // Camera_AcquireTarget gets the index in A0, zero in A1, the output in A2
                        // and out+12 in A3. The fifth argument, zero, is stored at SP+16.
                        c.A1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.A2 = c.A3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 7, c.A2);
                        // This is the same position copy from record+32 as in the other branch. It
                        // has to finish before the call, which gets out+12 in A3.
                        c.T0 = b.ReadU32(c.V1 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 32u, c.T0);
                        c.T1 = b.ReadU32(c.V1 + 36u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 36u, c.T1);
                        c.T2 = b.ReadU32(c.V1 + 40u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 40u, c.T2);
                        b.WriteU32(c.A3 + 0u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
                        b.WriteU32(c.A3 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4u, c.T1);
                        b.WriteU32(c.A3 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3 + 8u, c.T2);
                        t0 = c.A2;
                        c.A3 = c.A2 + 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 6, unchecked((short)(0xC)), c.A3, t0);
                        // Under the MIPS calling convention the first four arguments go in
                        // registers, and the fifth sits just past the 16-byte home area at SP+16.
                        b.WriteU32(c.SP + 16u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                        c.RA = 2148032208u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Camera_AcquireTarget__FiP8coorddefT1P10matrixtdefi(c, m);
                    }
                }
                else
                {
                    // Bit 5 set: the position comes from record+8, and V0 starts the 36-byte block
                    // copy at record+48.
                    c.V0 = c.V1 + 48u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(0x30)), c.V0, c.V1);
                    c.T0 = b.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 8u, c.T0);
                    c.T1 = b.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 12u, c.T1);
                    c.T2 = b.ReadU32(c.V1 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 16u, c.T2);
                    b.WriteU32(c.A3 + 0u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
                    b.WriteU32(c.A3 + 4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4u, c.T1);
                    b.WriteU32(c.A3 + 8u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3 + 8u, c.T2);
                    t0 = c.A3;
                    c.A1 = c.A3 + 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)(0xC)), c.A1, t0);
                    // V1 marks record+80 as the end of the 16-byte chunk loop.
                    t0 = c.V1;
                    c.V1 = c.V1 + 80u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x50)), c.V1, t0);
                    // Trace: the first pass copies record+48..63 to out+12..27, and the second
                    // copies record+64..79 to out+28..43, after which V0 reaches record+80 and the
                    // loop exits. The tail below adds record+80 to out+44, for 36 bytes in all.
                    while (true)
                    {
                        // Gives the runtime a chance to service pending interrupts on every pass
                        // of the loop.
                        Interrupts.Poll(c, m);
                        c.T0 = b.ReadU32(c.V0 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                        c.T1 = b.ReadU32(c.V0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 4u, c.T1);
                        c.T2 = b.ReadU32(c.V0 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 8u, c.T2);
                        c.T3 = b.ReadU32(c.V0 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 12u, c.T3);
                        b.WriteU32(c.A1 + 0u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                        b.WriteU32(c.A1 + 4u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 4u, c.T1);
                        b.WriteU32(c.A1 + 8u, c.T2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 8u, c.T2);
                        b.WriteU32(c.A1 + 12u, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 12u, c.T3);
                        t0 = c.V0;
                        c.V0 = c.V0 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x10)), c.V0, t0);
                        if (c.V0 == c.V1) break;
                        t0 = c.A1;
                        c.A1 = c.A1 + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x10)), c.A1, t0);
                    }
                    t0 = c.A1;
                    c.A1 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x10)), c.A1, t0);
                    c.T0 = b.ReadU32(c.V0 + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0, c.T0);
                    b.WriteU32(c.A1 + 0u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                }
            }
            else
            {
                // A zero table word fills the output like the bit-5 case: position from record+8
                // and 36 bytes from record+48. Here V1 is the source and V0 is the end marker.
                c.S1 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                t0 = c.V1;
                c.V1 = c.V1 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x570)), c.V1, t0);
                t0 = c.S0;
                c.V0 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 4, c.V0, t0);
                t1 = c.V0;
                t2 = c.S0;
                c.V0 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, t1, t2);
                t3 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t3);
                t0 = c.V0;
                t1 = c.V1;
                c.V0 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
                // The position is copied from record+8, not +32, matching the bit-5 branch above.
                c.T0 = b.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8u, c.T0);
                c.T1 = b.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 12u, c.T1);
                c.T2 = b.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 16u, c.T2);
                b.WriteU32(c.A3 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A3, c.T0);
                b.WriteU32(c.A3 + 4u, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A3 + 4u, c.T1);
                b.WriteU32(c.A3 + 8u, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A3 + 8u, c.T2);
                t0 = c.A3;
                c.A1 = c.A3 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 7, unchecked((short)(0xC)), c.A1, t0);
                t0 = c.V0;
                c.V1 = c.V0 + 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(0x30)), c.V1, t0);
                t1 = c.V0;
                c.V0 = c.V0 + 80u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x50)), c.V0, t1);
                // The loop runs the same two passes plus one tail word as the bit-5 branch, ending
                // with record+80 copied to out+44.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.T0 = b.ReadU32(c.V1 + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                    c.T1 = b.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                    c.T2 = b.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                    c.T3 = b.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                    b.WriteU32(c.A1 + 0u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
                    b.WriteU32(c.A1 + 4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A1 + 4u, c.T1);
                    b.WriteU32(c.A1 + 8u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A1 + 8u, c.T2);
                    b.WriteU32(c.A1 + 12u, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A1 + 12u, c.T3);
                    t0 = c.V1;
                    c.V1 = c.V1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x10)), c.V1, t0);
                    if (c.V1 == c.V0) break;
                    t0 = c.A1;
                    c.A1 = c.A1 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x10)), c.A1, t0);
                }
                t0 = c.A1;
                c.A1 = c.A1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(0x10)), c.A1, t0);
                c.T0 = b.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                b.WriteU32(c.A1 + 0u, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A1, c.T0);
            }
            // The record address is computed again because V0 and V1 were overwritten by the copy
            // loops or the calls above.
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 + 1392u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x570)), c.V0, t0);
            t0 = c.S0;
            c.V1 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, t0);
            t1 = c.V1;
            t2 = c.S0;
            c.V1 = t1 + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, t1, t2);
            t3 = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t3);
            t0 = c.V1;
            t1 = c.V0;
            c.V1 = t0 + t1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, t1);
            // The halfword at record+112 is read signed and sign-extended to 32 bits before the
            // range test.
            c.V1 = unchecked((uint)((int)(short)b.ReadU16(c.V1 + 112u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 112u, c.V1);
            t0 = c.V1;
            // The unsigned compare also rejects negative values, since they become large unsigned
            // numbers. Only 0 to 18 reach the jump table, and everything else takes the else
            // branch.
            c.V0 = c.V1 < 19u ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x13)), c.V0, t0);
            if (c.V0 != 0)
            {
                // The table has 4-byte entries indexed by the halfword. For example, value 5 reads
                // the entry 20 bytes past the table start.
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 + 24800u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x60E0)), c.V0, t0);
                t1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t1);
                t2 = c.V1;
                t3 = c.V0;
                c.V1 = t2 + t3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t2, t3);
                c.V0 = b.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // Each table entry is a code address. The two addresses handled inline write the
                // second output here, and any other entry is run through the dispatcher.
                switch (c.V0)
                {
                    case 2148032328u:
                        // The word pointed to by S1, the caller's A2, is set to zero.
                        b.WriteU32(c.S1 + 0u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1, 0u);
                        break;
                    case 2148032336u:
                        // The record is found again and its first word is read. That value plus
                        // 172 is what the caller receives through S1.
                        c.V0 = 2148597760u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t0 = c.V0;
                        c.V0 = c.V0 + 1392u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x570)), c.V0, t0);
                        t0 = c.S0;
                        c.V1 = c.S0 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, t0);
                        t1 = c.V1;
                        t2 = c.S0;
                        c.V1 = t1 + t2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, t1, t2);
                        t3 = c.V1;
                        c.V1 = c.V1 << 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t3);
                        t0 = c.V1;
                        t1 = c.V0;
                        c.V1 = t0 + t1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, t1);
                        c.V0 = b.ReadU32(c.V1 + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        t0 = c.V0;
                        c.V0 = c.V0 + 172u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xAC)), c.V0, t0);
                        b.WriteU32(c.S1 + 0u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
                        break;
                    default:
                        // Dispatcher.Call runs the code at the table address. The method returns
                        // straight after it, so the register restore at the end does not run on
                        // this path.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
            else
            {
                // Values outside 0 to 18 get the same result as the second table case: the
                // record's first word plus 172 is stored through S1. The first load of V0 is
                // replaced by the next one before it is used.
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0x570)), c.V0, t0);
                t0 = c.S0;
                c.V1 = c.S0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, t0);
                t1 = c.V1;
                t2 = c.S0;
                c.V1 = t1 + t2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, t1, t2);
                t3 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t3);
                t0 = c.V1;
                t1 = c.V0;
                c.V1 = t0 + t1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, t1);
                c.V0 = b.ReadU32(c.V1 + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                t0 = c.V0;
                c.V0 = c.V0 + 172u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xAC)), c.V0, t0);
                b.WriteU32(c.S1 + 0u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1, c.V0);
            }
            // RA, S1 and S0 are reloaded from their frame slots, and SP is raised by 40 to close
            // the frame opened at entry.
            c.RA = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            t0 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x28)), c.SP, t0);
        }
    }
}
