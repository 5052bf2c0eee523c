/*
 * Sets up two objects for a new stage on an emulated MIPS CPU context. It saves S0, S1, S2 and RA
 * in a 48-byte frame, keeps the first argument in S0 and the second in S2, and runs two helpers on
 * that pair. It then advances a pair of global words by a signed multiply and copies a 16-bit
 * position from the second argument's object to the first, stepped by 16 times a count and wrapped
 * against a global limit. A signed count is stored at +1360 and +1364 before a lane lookup and a
 * placement call. Three table-driven calls on objects returned by the speech routines follow, then
 * a sound restart and the register restore. Every Pgxp.CpuTracking block passes MIPS register
 * numbers (29 = SP, 16 to 18 = S0 to S2, 31 = RA) to the tracker for the step just done.
 */
using System.Runtime.CompilerServices;

using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Inputs come in ctx.A0 and ctx.A1. A0 is an address whose word 0 points to an object with a
    /// position halfword at +8. A1 is a block whose word 0 points to a second such object and whose
    /// word at +128 is the count used as the step.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void NewStage__20AIHigh_BTC_HumanPerpP19AIHigh_BTC_HumanCop_Orig(CpuContext ctx, IMemory memIface)
    {
        // The concrete memory type supplies the typed reads and writes below, while memIface
        // itself is what every callee receives.
        PSMemory mem = (PSMemory)memIface;

        // x0 keeps the old stack pointer so the tracker can record the adjustment from it.
        var x0 = ctx.SP;
        // Frame layout: SP+16 and SP+20 carry the fifth and sixth arguments of the placement call,
        // and SP+24 and SP+28 are result slots for the lane lookup. SP+32 to SP+44 hold the saved
        // S0, S1, S2 and RA.
        ctx.SP = ctx.SP - 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, -48, ctx.SP, x0);
        }
        // Callee-saved registers are spilled before they are overwritten, so the epilogue can hand
        // the caller back its values.
        mem.WriteU32(ctx.SP + 32, ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, ctx.SP + 32, ctx.S0);
        }
        // S0 and S2 keep the two arguments across all the calls below, because A0 and A1 are
        // reloaded for each callee.
        ctx.S0 = ctx.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 4, ctx.S0);
        }
        mem.WriteU32(ctx.SP + 40, ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, ctx.SP + 40, ctx.S2);
        }
        ctx.S2 = ctx.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 5, ctx.S2);
        }
        mem.WriteU32(ctx.SP + 44, ctx.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, ctx.SP + 44, ctx.RA);
        }
        mem.WriteU32(ctx.SP + 36, ctx.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, ctx.SP + 36, ctx.S1);
        }
        // S1 takes the count at offset 128 of the second argument. It is scaled by 16 as the
        // position step and is also the magnitude later stored at +1360.
        ctx.S1 = mem.ReadU32(ctx.S2 + 128);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, ctx.S2 + 128, ctx.S1);
        }
        // The second argument's address is recorded at offset 132 of the first before the helpers
        // run.
        mem.WriteU32(ctx.S0 + 132, ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, ctx.S0 + 132, ctx.S2);
        }
        // RA is loaded with the address that follows the call site before each call, as a jal
        // would set it, so callees that save and restore RA see the expected value.
        ctx.RA = unchecked((uint)2147879060);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // A0 and A1 still hold the two incoming arguments here, so this helper receives the same
        // pair.
        nfs4_nfs4.ClearForNewStage__15AIHigh_BTC_PerpP19AIHigh_BTC_HumanCop(ctx, memIface);
        // A0 is restored from S0 because the previous call may have changed it.
        ctx.A0 = ctx.S0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(4, 16, ctx.A0);
        }
        ctx.RA = unchecked((uint)2147879068);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        nfs4_nfs4.ReleaseCops__15AIHigh_BTC_Perp(ctx, memIface);
        // V0 gets a global base whose low half is zero. The loads below use negative offsets from
        // it to reach three adjacent words at -7212, -7208 and -7204.
        ctx.V0 = unchecked((uint)2148794368);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, ctx.V0);
        }
        ctx.V0 = mem.ReadU32(ctx.V0 + unchecked((uint)-7212));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, ctx.V0 + unchecked((uint)-7212), ctx.V0);
        }
        ctx.V1 = unchecked((uint)2148794368);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, ctx.V1);
        }
        ctx.V1 = mem.ReadU32(ctx.V1 + unchecked((uint)-7204));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V1 + unchecked((uint)-7204), ctx.V1);
        }
        var rsReg3 = ctx.V0;
        var rtReg3 = ctx.V1;
        // This is a signed 32x32 multiply into 64 bits, split into LO and HI as the MIPS mult
        // does. Only LO is used afterwards.
        var result3 = (long)(int)rsReg3 * (long)(int)rtReg3;
        ctx.LO = (uint)result3;
        ctx.HI = (uint)((ulong)result3 >> 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, rsReg3, rtReg3, true);
        }
        // A3 = 1 is the factor later multiplied by S1, and T0 is copied from it on both paths
        // below.
        ctx.A3 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(7, ctx.A3);
        }
        // A2 is the object pointer held at the first argument, and its halfword at +8 receives the
        // new position.
        ctx.A2 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, ctx.S0, ctx.A2);
        }
        var rtReg10 = ctx.S1;
        // A1 is S1 times 16, done by a shift. For example, S1 = 3 gives 48. The sign of A1 decides
        // whether the upper or the lower wrap is checked.
        ctx.A1 = ctx.S1 << 4;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(5, 17, 4, ctx.A1, rtReg10);
        }
        ctx.V0 = ctx.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(2, ctx.V0, ctx.LO);
        }
        ctx.At = unchecked((uint)2148794368);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, ctx.At);
        }
        // The full low product goes to the middle word, and its low 16 bits replace the first
        // word, so the next multiply starts from a value under 65536. For example, a product of
        // 70000 stores 70000 in the middle word and 4464 in the first word.
        mem.WriteU32(ctx.At + unchecked((uint)-7208), ctx.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, ctx.At + unchecked((uint)-7208), ctx.V0);
        }
        var rtReg17 = ctx.V0;
        ctx.V0 = ctx.V0 & 65535;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 65535, ctx.V0, rtReg17);
        }
        ctx.At = unchecked((uint)2148794368);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(1, ctx.At);
        }
        mem.WriteU32(ctx.At + unchecked((uint)-7212), ctx.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, ctx.At + unchecked((uint)-7212), ctx.V0);
        }
        {
            // A non-negative step goes through the upper-limit check inside this block. A negative
            // step skips it and continues after the block with a check against zero.
            if ((int)ctx.A1 < 0)
            {
                ctx.T0 = ctx.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 7, ctx.T0);
                }
            }
            else
            {
                ctx.T0 = ctx.A3;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(8, 7, ctx.T0);
                }
                // V0 is the object from the second argument. Its halfword at +8 is read signed
                // into V1 for the compare and zero-extended into V0 for the arithmetic, and the
                // low 16 bits written back are the same either way.
                ctx.V0 = mem.ReadU32(ctx.S2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, ctx.S2, ctx.V0);
                }
                ctx.A0 = unchecked((uint)2148794368);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(4, ctx.A0);
                }
                // A0 is the limit, read as a full word at -9540 for the signed compare.
                ctx.A0 = mem.ReadU32(ctx.A0 + unchecked((uint)-9540));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, ctx.A0 + unchecked((uint)-9540), ctx.A0);
                }
                ctx.V1 = (uint)(short)mem.ReadU16(ctx.V0 + 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(3, ctx.V0 + 8, ctx.V1);
                }
                ctx.V0 = mem.ReadU16(ctx.V0 + 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, ctx.V0 + 8, ctx.V0);
                }
                var rsReg38 = ctx.V1;
                var rtReg38 = ctx.A1;
                ctx.V1 = rsReg38 + rtReg38;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(3, 3, 5, ctx.V1, rsReg38, rtReg38);
                }
                var rsReg39 = ctx.V1;
                var rtReg39 = ctx.A0;
                // V1 becomes 1 when the stepped position is still below the limit.
                ctx.V1 = (int)rsReg39 < (int)rtReg39 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(3, 3, 4, ctx.V1, rsReg39, rtReg39);
                }
                // At or above the limit, the limit's halfword is subtracted once. With position
                // 100, step 48 and limit 140, the result is 148 - 140 = 8. With limit 200, the sum
                // 148 is kept.
                if (ctx.V1 == 0)
                {
                    ctx.V1 = unchecked((uint)2148794368);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(3, ctx.V1);
                    }
                    ctx.V1 = mem.ReadU16(ctx.V1 + unchecked((uint)-9540));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, ctx.V1 + unchecked((uint)-9540), ctx.V1);
                    }
                    var rsReg44 = ctx.V0;
                    var rtReg44 = ctx.A1;
                    ctx.V0 = rsReg44 + rtReg44;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 5, ctx.V0, rsReg44, rtReg44);
                    }
                    var rsReg45 = ctx.V0;
                    var rtReg45 = ctx.V1;
                    ctx.V0 = rsReg45 - rtReg45;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, ctx.V0, rsReg45, rtReg45);
                    }
                }
                else
                {
                    var rsReg49 = ctx.V0;
                    var rtReg49 = ctx.A1;
                    ctx.V0 = rsReg49 + rtReg49;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 5, ctx.V0, rsReg49, rtReg49);
                    }
                }
                // Only the low 16 bits are stored, into the first argument's object at +8. The
                // jump then skips the negative-step path.
                mem.WriteU16(ctx.A2 + 8, (ushort)ctx.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, ctx.A2 + 8, ctx.V0);
                }
                goto L1;
            }
        }
        // For a negative step, the signed sum is tested for dropping below zero instead of
        // reaching the limit.
        ctx.V1 = mem.ReadU32(ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.S2, ctx.V1);
        }
        ctx.V0 = (uint)(short)mem.ReadU16(ctx.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, ctx.V1 + 8, ctx.V0);
        }
        ctx.A0 = mem.ReadU16(ctx.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, ctx.V1 + 8, ctx.A0);
        }
        var rsReg57 = ctx.V0;
        var rtReg57 = ctx.A1;
        ctx.V0 = rsReg57 + rtReg57;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 5, ctx.V0, rsReg57, rtReg57);
        }
        // A non-negative sum is recomputed into V1 in the block before L0 and stored unchanged.
        if ((int)ctx.V0 >= 0)
        {
            var rsReg58 = ctx.A0;
            var rtReg58 = ctx.A1;
            ctx.V0 = rsReg58 + rtReg58;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 4, 5, ctx.V0, rsReg58, rtReg58);
            }
        }
        else
        {
            // Below zero, the limit halfword is added once. With position 10, step -48 and limit
            // 140, this gives -38 + 140 = 102, which is then stored at L0.
            var rsReg61 = ctx.A0;
            var rtReg61 = ctx.A1;
            ctx.V0 = rsReg61 + rtReg61;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 4, 5, ctx.V0, rsReg61, rtReg61);
            }
            ctx.V1 = unchecked((uint)2148794368);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, ctx.V1);
            }
            ctx.V1 = mem.ReadU16(ctx.V1 + unchecked((uint)-9540));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, ctx.V1 + unchecked((uint)-9540), ctx.V1);
            }
            var rsReg66 = ctx.V1;
            var rtReg66 = ctx.V0;
            ctx.V1 = rsReg66 + rtReg66;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, ctx.V1, rsReg66, rtReg66);
            }
            goto L0;
        }
        {
            // On the non-negative path, V1 carries A0 + A1 as the value L0 stores.
            var rsReg67 = ctx.A0;
            var rtReg67 = ctx.A1;
            ctx.V1 = rsReg67 + rtReg67;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 4, 5, ctx.V1, rsReg67, rtReg67);
            }
        }
// Both negative-step paths meet here, with the value to store in V1.
L0:
        mem.WriteU16(ctx.A2 + 8, (ushort)ctx.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, ctx.A2 + 8, ctx.V1);
        }
L1:
        ctx.V0 = 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, ctx.V0);
        }
        // When T0 equals 1, the product A3 * S1 (that is S1, since A3 is 1) is stored at +1360 of
        // the first argument's object. Otherwise its negation is stored there.
        if (ctx.T0 != ctx.V0)
        {
            var rsReg70 = ctx.A3;
            var rtReg70 = ctx.S1;
            // This is the same signed multiply as above, and LO holds the product truncated to 32
            // bits.
            var result70 = (long)(int)rsReg70 * (long)(int)rtReg70;
            ctx.LO = (uint)result70;
            ctx.HI = (uint)((ulong)result70 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(7, 17, ctx.HI, ctx.LO, rsReg70, rtReg70, true);
            }
        }
        else
        {
            var rsReg71 = ctx.A3;
            var rtReg71 = ctx.S1;
            var result71 = (long)(int)rsReg71 * (long)(int)rtReg71;
            ctx.LO = (uint)result71;
            ctx.HI = (uint)((ulong)result71 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(7, 17, ctx.HI, ctx.LO, rsReg71, rtReg71, true);
            }
            ctx.V0 = mem.ReadU32(ctx.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, ctx.S0, ctx.V0);
            }
            ctx.T1 = ctx.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(9, ctx.T1, ctx.LO);
            }
            mem.WriteU32(ctx.V0 + 1360, ctx.T1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(9, ctx.V0 + 1360, ctx.T1);
            }
            goto L2;
        }
        ctx.V1 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.S0, ctx.V1);
        }
        ctx.T1 = ctx.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(9, ctx.T1, ctx.LO);
        }
        var rsReg79 = 0u;
        var rtReg79 = ctx.T1;
        // The value is negated by subtracting it from zero. For example, S1 = 5 stores 0xFFFFFFFB,
        // which is -5.
        ctx.V0 = rsReg79 - rtReg79;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sub(2, 0, 9, ctx.V0, rsReg79, rtReg79);
        }
        mem.WriteU32(ctx.V1 + 1360, ctx.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, ctx.V1 + 1360, ctx.V0);
        }
// Both sign paths join here. The value at +1360 is copied to +1364 so the two fields start equal,
// and +1364 is then passed to the placement call.
L2:
        ctx.V0 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, ctx.S0, ctx.V0);
        }
        ctx.V1 = mem.ReadU32(ctx.V0 + 1360);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V0 + 1360, ctx.V1);
        }
        var rtReg84 = ctx.SP;
        // A1 and A2 point at stack slots SP+24 and SP+28, which are cleared just before the call.
        // Only SP+28 is read back afterwards.
        ctx.A1 = ctx.SP + 24;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(5, 29, 24, ctx.A1, rtReg84);
        }
        mem.WriteU32(ctx.V0 + 1364, ctx.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, ctx.V0 + 1364, ctx.V1);
        }
        ctx.A0 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, ctx.S0, ctx.A0);
        }
        var rtReg87 = ctx.SP;
        ctx.A2 = ctx.SP + 28;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 29, 28, ctx.A2, rtReg87);
        }
        mem.WriteU32(ctx.SP + 28, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, ctx.SP + 28, 0);
        }
        mem.WriteU32(ctx.SP + 24, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, ctx.SP + 24, 0);
        }
        ctx.RA = unchecked((uint)2147879340);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // Arguments: A0 is the first argument's object, A1 is SP+24 and A2 is SP+28.
        nfs4_nfs4.AIWorld_FindBarrierLessLaneAndPosition__FP8Car_tObjPiT1(ctx, memIface);
        // V0 is reloaded from S0 because the call does not preserve it.
        ctx.V0 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, ctx.S0, ctx.V0);
        }
        ctx.A2 = mem.ReadU32(ctx.SP + 28);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, ctx.SP + 28, ctx.A2);
        }
        // A1 is the signed position halfword written at +8 above.
        ctx.A1 = (uint)(short)mem.ReadU16(ctx.V0 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(5, ctx.V0 + 8, ctx.A1);
        }
        // SP+16 and SP+20 hold the fifth and sixth arguments of the next call, both zero.
        mem.WriteU32(ctx.SP + 16, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, ctx.SP + 16, 0);
        }
        mem.WriteU32(ctx.SP + 20, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(0, ctx.SP + 20, 0);
        }
        ctx.A0 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, ctx.S0, ctx.A0);
        }
        ctx.A3 = mem.ReadU32(ctx.V0 + 1364);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(7, ctx.V0 + 1364, ctx.A3);
        }
        ctx.RA = unchecked((uint)2147879376);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // Arguments: the object, the position halfword, the value left in SP+28, the value from
        // +1364, and then 0 and 0 on the stack.
        nfs4_nfs4.AILife_PlaceCarAtLocation__FP8Car_tObjiiiii(ctx, memIface);
        ctx.A0 = mem.ReadU32(ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, ctx.S2, ctx.A0);
        }
        ctx.RA = unchecked((uint)2147879388);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // This is called with the object from the second argument. Its return value in V0 becomes
        // the receiver of the table call that follows.
        nfs4_nfs4.Mobile__6SpeechP8Car_tObj(ctx, memIface);
        // V1 is the table pointer at +76 of the returned object. Each entry used here pairs a
        // signed halfword, added to the object address to form A0, with the following word, which
        // is the call target. This first call uses the entry at +128 and +132.
        ctx.V1 = mem.ReadU32(ctx.V0 + 76);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V0 + 76, ctx.V1);
        }
        ctx.A0 = (uint)(short)mem.ReadU16(ctx.V1 + 128);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, ctx.V1 + 128, ctx.A0);
        }
        ctx.V1 = mem.ReadU32(ctx.V1 + 132);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V1 + 132, ctx.V1);
        }
        var rsReg133 = ctx.V0;
        var rtReg133 = ctx.A0;
        ctx.A0 = rsReg133 + rtReg133;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 4, ctx.A0, rsReg133, rtReg133);
        }
        ctx.RA = unchecked((uint)2147879416);
        // Dispatcher.Call transfers control to the address in V1, with RA set just before it.
        Dispatcher.Call(ctx, memIface, ctx.V1);
        ctx.RA = unchecked((uint)2147879424);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // Its return value in V0 is the receiver of the next table call.
        nfs4_nfs4.Dispatch__6Speech(ctx, memIface);
        ctx.V1 = mem.ReadU32(ctx.V0 + 76);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V0 + 76, ctx.V1);
        }
        // A1 carries the first argument's object into the table call, and A0 is formed from V0 as
        // before.
        ctx.A1 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, ctx.S0, ctx.A1);
        }
        ctx.A0 = (uint)(short)mem.ReadU16(ctx.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, ctx.V1 + 8, ctx.A0);
        }
        // This uses the entry at +8 and +12 of the receiver's table: the halfword offset is added
        // to the object for A0, and the word is the target.
        ctx.V1 = mem.ReadU32(ctx.V1 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V1 + 12, ctx.V1);
        }
        var rsReg166 = ctx.V0;
        var rtReg166 = ctx.A0;
        ctx.A0 = rsReg166 + rtReg166;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 4, ctx.A0, rsReg166, rtReg166);
        }
        ctx.RA = unchecked((uint)2147879452);
        Dispatcher.Call(ctx, memIface, ctx.V1);
        ctx.A0 = mem.ReadU32(ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, ctx.S2, ctx.A0);
        }
        ctx.RA = unchecked((uint)2147879464);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // The sequence repeats on a fresh return value, again using the entry at +8 and +12 with
        // the first argument's object in A1.
        nfs4_nfs4.Mobile__6SpeechP8Car_tObj(ctx, memIface);
        ctx.V1 = mem.ReadU32(ctx.V0 + 76);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V0 + 76, ctx.V1);
        }
        ctx.A1 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, ctx.S0, ctx.A1);
        }
        ctx.A0 = (uint)(short)mem.ReadU16(ctx.V1 + 8);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, ctx.V1 + 8, ctx.A0);
        }
        ctx.V1 = mem.ReadU32(ctx.V1 + 12);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V1 + 12, ctx.V1);
        }
        var rsReg187 = ctx.V0;
        var rtReg187 = ctx.A0;
        ctx.A0 = rsReg187 + rtReg187;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 4, ctx.A0, rsReg187, rtReg187);
        }
        ctx.RA = unchecked((uint)2147879492);
        Dispatcher.Call(ctx, memIface, ctx.V1);
        ctx.A0 = mem.ReadU32(ctx.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, ctx.S2, ctx.A0);
        }
        ctx.RA = unchecked((uint)2147879504);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // The third table call uses a different entry, at +48 and +52, again with the first
        // argument's object in A1.
        nfs4_nfs4.Mobile__6SpeechP8Car_tObj(ctx, memIface);
        ctx.V1 = mem.ReadU32(ctx.V0 + 76);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V0 + 76, ctx.V1);
        }
        ctx.A1 = mem.ReadU32(ctx.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, ctx.S0, ctx.A1);
        }
        ctx.A0 = (uint)(short)mem.ReadU16(ctx.V1 + 48);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(4, ctx.V1 + 48, ctx.A0);
        }
        ctx.V1 = mem.ReadU32(ctx.V1 + 52);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, ctx.V1 + 52, ctx.V1);
        }
        var rsReg208 = ctx.V0;
        var rtReg208 = ctx.A0;
        ctx.A0 = rsReg208 + rtReg208;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(4, 2, 4, ctx.A0, rsReg208, rtReg208);
        }
        ctx.RA = unchecked((uint)2147879532);
        Dispatcher.Call(ctx, memIface, ctx.V1);
        ctx.RA = unchecked((uint)2147879540);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(31, ctx.RA);
        }
        // This is the last call before the epilogue, and no arguments are set for it here.
        nfs4_nfs4.TrgSfx_RestartTrgSfx__Fv(ctx, memIface);
        // The epilogue reloads RA and S0 to S2 from their frame slots and then releases the 48
        // bytes by adding back the amount subtracted at entry.
        ctx.RA = mem.ReadU32(ctx.SP + 44);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, ctx.SP + 44, ctx.RA);
        }
        ctx.S2 = mem.ReadU32(ctx.SP + 40);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, ctx.SP + 40, ctx.S2);
        }
        ctx.S1 = mem.ReadU32(ctx.SP + 36);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, ctx.SP + 36, ctx.S1);
        }
        ctx.S0 = mem.ReadU32(ctx.SP + 32);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, ctx.SP + 32, ctx.S0);
        }
        var rtReg227 = ctx.SP;
        ctx.SP = ctx.SP + 48;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 48, ctx.SP, rtReg227);
        }
    }
}
