/*
 * Works out the engine speed an AI car's current gear calls for and moves a stored per-car value
 * one eighth of the way toward it on each call. While the signed counter at car+1408 is positive,
 * the counter is lowered by a global step read from GP+80 and the target stays at 3000. Once it
 * reaches zero or below, the gear is worked out, stored at car+1090, and used to blend from a base
 * value toward car+1412 in 16.16 fixed point. Both paths then feed the same smoothing step on
 * car+1128. AIPhysic_CalculateGear runs an installed hook in place of the original if one is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled {
public static partial class nfs4_nfs4 {
    // AIPhysic_HandleShifting__FP8Car_tObj, Original
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIPhysic_HandleShifting__FP8Car_tObj_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Sets up a 40-byte frame. S0–S3 and RA are saved at offsets 16–32 and reloaded before
        // returning, so callers keep their saved registers.
        c.SP = c.SP - 40;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40); }
        mem.WriteU32((c.SP + 20), c.S1);
        if (CpuTracking) { PgxpCpu.Sw(17, (c.SP + 20), c.S1); }
        // S1 keeps the car pointer for the whole method, because each call below gets A0 reloaded
        // from it.
        c.S1 = c.A0;
        if (CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32((c.SP + 32), c.RA);
        if (CpuTracking) { PgxpCpu.Sw(31, (c.SP + 32), c.RA); }
        mem.WriteU32((c.SP + 28), c.S3);
        if (CpuTracking) { PgxpCpu.Sw(19, (c.SP + 28), c.S3); }
        mem.WriteU32((c.SP + 24), c.S2);
        if (CpuTracking) { PgxpCpu.Sw(18, (c.SP + 24), c.S2); }
        mem.WriteU32((c.SP + 16), c.S0);
        if (CpuTracking) { PgxpCpu.Sw(16, (c.SP + 16), c.S0); }
        c.V1 = mem.ReadU32((c.S1 + 1408));
        if (CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1408), c.V1); }
        // The counter is compared signed, so zero and negative values both take the gear path.
        if (((int)c.V1 <= 0)) {
            c.S0 = 3000;
            if (CpuTracking) { PgxpCpu.Const(16, c.S0); }
            c.A0 = c.S1;
            if (CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // RA is given a fixed return address before each call and is reloaded from the stack
            // at exit; the CpuTracking lines only mirror each register or memory step to the PGXP
            // tracker.
            c.RA = 2147916820;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            AIPhysic_CalculateGear__FP8Car_tObj(c, m);
            c.A0 = c.S1;
            if (CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            // The gear from AIPhysic_CalculateGear is held in S3 because it feeds two later calls
            // and the byte store at the end.
            c.S3 = c.V0;
            if (CpuTracking) { PgxpCpu.Move(19, 2, c.S3); }
            c.A1 = c.S3;
            if (CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            c.S0 = mem.ReadU32((c.S1 + 1380));
            if (CpuTracking) { PgxpCpu.Lw(16, (c.S1 + 1380), c.S0); }
            // Takes the absolute value of the field at car+1380, so reverse and forward give the
            // same magnitude.
            if (((int)c.S0 < 0)) {
                { var num = 0u; var den = c.S0; c.S0 = num - den; if (CpuTracking) { PgxpCpu.Sub(16, 0, 16, c.S0, num, den); } }
            }
            c.S2 = 0u;
            if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            c.RA = 2147916860;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Gets the car in A0 and the gear in A1. The returned bottom speed is taken off the
            // absolute value, leaving how far the car is above that gear's floor.
            AIPhysic_GearBottomSpeed__FP8Car_tObj6Gear_t(c, m);
            { var num = c.S0; var den = c.V0; c.S0 = num - den; if (CpuTracking) { PgxpCpu.Sub(16, 16, 2, c.S0, num, den); } }
            // Gears below 3 blend from a base of 0. Gear 3 and up use 0x0FA0 << 16, which is 4000
            // in 16.16 fixed point.
            var carry_374 = (uint)(((int)c.S3 < 3) ? 1 : 0);
            c.V0 = carry_374;
            if (CpuTracking) { PgxpCpu.Slti(2, 19, 3, c.V0, c.S3); }
            if ((c.V0 != 0)) {
                c.A0 = c.S1;
                if (CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            } else {
                c.A0 = c.S1;
                if (CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.S2 = (0x0FA0u << 16);
                if (CpuTracking) { PgxpCpu.Lui(18, c.S2); }
            }
            c.A1 = c.S3;
            if (CpuTracking) { PgxpCpu.Move(5, 19, c.A1); }
            c.RA = 2147916888;
            if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Gets the same car and gear. Its V0 result is the second factor in the product below.
            func_80069E38(c, m);
            // Adding 255 before an arithmetic shift by 8 makes negative values round toward zero.
            // For example, -300 becomes -45, and -45 >> 8 gives -1, where -300 >> 8 would give -2.
            if (((int)c.S0 < 0)) {
                { var num = c.S0; c.S0 = c.S0 + 255; if (CpuTracking) { PgxpCpu.Addi(16, 16, 255, c.S0, num); } }
            }
            if (((int)c.V0 >= 0)) {
                { var num = c.S0; c.S0 = (uint)((int)c.S0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 8, c.S0, num); } }
            } else {
                { var num = c.S0; c.S0 = (uint)((int)c.S0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 8, c.S0, num); } }
                { var num = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, num); } }
            }
            { var num = c.V0; c.V0 = (uint)((int)c.V0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, num); } }
            { var a = c.S0; var b = c.V0; var p = (long)(int)a * (int)b; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (CpuTracking) { PgxpCpu.Mult(16, 2, c.HI, c.LO, a, b, true); } }
            c.S0 = c.LO;
            if (CpuTracking) { PgxpCpu.Mflo(16, c.S0, c.LO); }
            if (((int)c.S0 < 0)) {
                { var num = c.S0; c.S0 = c.S0 + 255; if (CpuTracking) { PgxpCpu.Addi(16, 16, 255, c.S0, num); } }
            }
            // Takes the base in S2 away from car+1412, giving the span to blend across.
            c.V0 = mem.ReadU32((c.S1 + 1412));
            if (CpuTracking) { PgxpCpu.Lw(2, (c.S1 + 1412), c.V0); }
            { var num = c.V0; var den = c.S2; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 2, 18, c.V0, num, den); } }
            if (((int)c.V0 >= 0)) {
                { var num = c.S0; c.S0 = (uint)((int)c.S0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 8, c.S0, num); } }
            } else {
                { var num = c.S0; c.S0 = (uint)((int)c.S0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(16, 16, 8, c.S0, num); } }
                { var num = c.V0; c.V0 = c.V0 + 255; if (CpuTracking) { PgxpCpu.Addi(2, 2, 255, c.V0, num); } }
            }
            { var num = c.V0; c.V0 = (uint)((int)c.V0 >> (8 & 31)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, num); } }
            { var a = c.S0; var b = c.V0; var p = (long)(int)a * (int)b; c.LO = (uint)p; c.HI = (uint)(p >> 32); if (CpuTracking) { PgxpCpu.Mult(16, 2, c.HI, c.LO, a, b, true); } }
            c.A2 = c.LO;
            if (CpuTracking) { PgxpCpu.Mflo(6, c.A2, c.LO); }
            { var num = c.S2; var den = c.A2; c.S0 = num + den; if (CpuTracking) { PgxpCpu.Add(16, 18, 6, c.S0, num, den); } }
            if (((int)c.S0 >= 0)) {
                c.V0 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
            } else {
                c.V0 = c.S0;
                if (CpuTracking) { PgxpCpu.Move(2, 16, c.V0); }
                var a = 0u;
                // Adding 65535 to a negative sum before the shift by 16 makes the conversion to a
                // whole number round toward zero, matching the earlier divisions.
                c.V0 = 65535u;
                if (CpuTracking) { PgxpCpu.Ori(2, 0, 65535, c.V0, a); }
                { var num = c.S0; var den = c.V0; c.V0 = num + den; if (CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, num, den); } }
            }
            { var num = c.V0; c.S0 = (uint)((int)c.V0 >> (16 & 31)); if (CpuTracking) { PgxpCpu.Sra(16, 2, 16, c.S0, num); } }
            // Only the low byte of the gear is stored.
            mem.WriteU8((c.S1 + 1090), (byte)(c.S3 & 0xFF));
            if (CpuTracking) { PgxpCpu.InvalidateMem((c.S1 + 1090), c.S3); }
        } else {
            // While the counter is still positive, the target is fixed at 3000 and no gear is
            // worked out or stored.
            c.S0 = 3000;
            if (CpuTracking) { PgxpCpu.Const(16, c.S0); }
            c.V0 = mem.ReadU32((c.GP + 80));
            if (CpuTracking) { PgxpCpu.Lw(2, (c.GP + 80), c.V0); }
            { var num = c.V1; var den = c.V0; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, num, den); } }
            // The counter drops by the global step on each call, so the gear path resumes once it
            // runs out.
            mem.WriteU32((c.S1 + 1408), c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1408), c.V0); }
        }
        // The field at car+1128 is compared signed with the target in S0. It is never changed when
        // the two are equal.
        c.V1 = mem.ReadU32((c.S1 + 1128));
        if (CpuTracking) { PgxpCpu.Lw(3, (c.S1 + 1128), c.V1); }
        { var num = c.V1; var den = c.S0; var carry_512 = (uint)(((int)num < (int)den) ? 1 : 0); c.V0 = carry_512; if (CpuTracking) { PgxpCpu.Slt(2, 3, 16, c.V0, num, den); } }
        // Equal or greater takes this branch, and only a strictly larger value is lowered. The
        // subtraction just before the inner test is overwritten by it.
        if ((c.V0 == 0)) {
            { var num = c.S0; var den = c.V1; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 16, 3, c.V0, num, den); } }
            { var num = c.S0; var den = c.V1; var carry_560 = (uint)(((int)num < (int)den) ? 1 : 0); c.V0 = carry_560; if (CpuTracking) { PgxpCpu.Slt(2, 16, 3, c.V0, num, den); } }
            if ((c.V0 == 0)) {
                { var num = c.V1; var den = c.S0; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 3, 16, c.V0, num, den); } }
            } else {
                { var num = c.V1; var den = c.S0; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 3, 16, c.V0, num, den); } }
                if (((int)c.V0 < 0)) {
                    { var num = c.V0; c.V0 = c.V0 + 7; if (CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, num); } }
                }
                { var num = c.V0; c.V0 = (uint)((int)c.V0 >> (3 & 31)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, num); } }
                { var num = c.V1; var den = c.V0; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, num, den); } }
                mem.WriteU32((c.S1 + 1128), c.V0);
                if (CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
            }
        } else {
            { var num = c.S0; var den = c.V1; c.V0 = num - den; if (CpuTracking) { PgxpCpu.Sub(2, 16, 3, c.V0, num, den); } }
            if (((int)c.V0 < 0)) {
                { var num = c.V0; c.V0 = c.V0 + 7; if (CpuTracking) { PgxpCpu.Addi(2, 2, 7, c.V0, num); } }
            }
            { var num = c.V0; c.V0 = (uint)((int)c.V0 >> (3 & 31)); if (CpuTracking) { PgxpCpu.Sra(2, 2, 3, c.V0, num); } }
            { var num = c.V1; var den = c.V0; c.V0 = num + den; if (CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, num, den); } }
            mem.WriteU32((c.S1 + 1128), c.V0);
            if (CpuTracking) { PgxpCpu.Sw(2, (c.S1 + 1128), c.V0); }
        }
        // Reloads the saved registers and frees the frame.
        c.RA = mem.ReadU32((c.SP + 32));
        if (CpuTracking) { PgxpCpu.Lw(31, (c.SP + 32), c.RA); }
        c.S3 = mem.ReadU32((c.SP + 28));
        if (CpuTracking) { PgxpCpu.Lw(19, (c.SP + 28), c.S3); }
        c.S2 = mem.ReadU32((c.SP + 24));
        if (CpuTracking) { PgxpCpu.Lw(18, (c.SP + 24), c.S2); }
        c.S1 = mem.ReadU32((c.SP + 20));
        if (CpuTracking) { PgxpCpu.Lw(17, (c.SP + 20), c.S1); }
        c.S0 = mem.ReadU32((c.SP + 16));
        if (CpuTracking) { PgxpCpu.Lw(16, (c.SP + 16), c.S0); }
        { var num = c.SP; c.SP = c.SP + 40; if (CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, num); } }
    }

    // AIPhysic_CalculateGear__FP8Car_tObj
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(262)]
    public static void AIPhysic_CalculateGear__FP8Car_tObj(CpuContext c, IMemory m) {
        // Slot 262 lets a delegate take over gear selection. When one is set it gets the same
        // context and memory, and the original is skipped.
        var slot = __HookSlots[262];
        if (slot != null) { slot(c, m); return; }
        AIPhysic_CalculateGear__FP8Car_tObj_Orig(c, m);
    }
}
}
