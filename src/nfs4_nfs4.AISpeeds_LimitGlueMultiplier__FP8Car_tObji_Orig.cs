/*
 * Clamps one value according to how close nearby table entries lie, computes a speed scaled from
 * object and global fields, and dispatches two entry points to replaceable hooks.
 * LimitGlueMultiplier_Orig takes A0 and A1. When A1 falls outside a band, it walks a global word
 * table and calls AIWorld_ApxSplineDistance with A0 for each entry to find the smallest absolute
 * result. It clamps A1 only when that minimum is small enough. CalcCopTopSpeed_Orig caps the
 * result of AISpeeds_CalcOpponentCurveSpeed by an object field, forms products of fields divided
 * by 256, and writes two of them back into the object. All routines keep arguments in A0/A1 and
 * the result in V0, save callee-saved registers in a stack frame and restore them on exit, and
 * mirror each register step to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Returns in V0 either A1 unchanged or A1 clamped to 39321..91750, depending on the range
        /// check and the table scan. A0 is kept in S4 so it can be passed to every distance call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_LimitGlueMultiplier__FP8Car_tObji_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t28;
            uint t3;
            uint t2;
            uint t0;
            // Opens a 40-byte frame that holds S0–S4 and RA, which are restored in reverse at the
            // end.
            t28 = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(-40)), c.SP, t28);
            mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
            mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // Builds 0xFFFF6666 and adds it to S2, so V1 is S2 − 39322 modulo 2^32.
            c.V1 = 4294901760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            t3 = c.V1;
            c.V1 = c.V1 | 26214u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, ((ushort)(26214)), c.V1, t3);
            t2 = c.S2;
            t0 = c.V1;
            c.V1 = t2 + t0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 3, c.V1, t2, t0);
            t2 = 0u;
            c.V0 = 52427u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, ((ushort)(52427)), c.V0, t2);
            t2 = c.V0;
            t3 = c.V1;
            // An unsigned compare against 52427 checks the band in one step. For S2 = 50000, V1 =
            // 10678, which is not above 52427. For S2 = 20000, V1 wraps to a huge value, so V0 =
            // 1.
            c.V0 = t2 < t3 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, t2, t3);
            mem.WriteU32(c.SP + 36u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // V0 == 0 means S2 lies in 39322..91749, and the value is returned unchanged without
            // scanning the table.
            if (c.V0 == 0u)
            {
                // S0 is saved in both branches, so the shared restore at the end is valid on
                // either path.
                mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                c.V0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            }
            else
            {
                mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // S3 is the running minimum distance. It starts at 655360000 and stays there when
                // the table count is zero or negative, or when no entry is closer.
                c.S3 = 655360000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                // S1 counts entries. S0 walks the table one word at a time, starting at
                // 0x80110D0C.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t2 = c.V0;
                c.S0 = c.V0 + 3340u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, ((short)(3340)), c.S0, t2);
                while (true)
                {
                    // Poll runs at the top of every pass, including the pass that ends the loop.
                    Poll(c, m);
                    c.V0 = 2148794368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Rereads the entry count from a global word on each pass. The signed compare
                    // ends the loop once S1 >= count.
                    c.V0 = mem.ReadU32(c.V0 - 9484u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 9484u, c.V0);
                    t2 = c.S1;
                    t3 = c.V0;
                    c.V0 = ((int)t2 < (int)t3) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, t2, t3);
                    if (c.V0 == 0u)
                    {
                        // The same constant is loaded on the exit path and the continue path, so
                        // V0 holds 7864320 for the threshold test after the loop.
                        c.V0 = 7864320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        break;
                    }
                    c.V0 = 7864320u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Passes the current table word as the second argument and the saved A0 as the
                    // first.
                    c.A1 = mem.ReadU32(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0, c.A1);
                    c.A0 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 20, c.A0);
                    // RA holds a fixed return address before the call, matching the register state
                    // the callee expects.
                    c.RA = 2147938848u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    AIWorld_ApxSplineDistance__FP8Car_tObjT0(c, m);
                    // Takes the absolute value of the returned distance so entries on either side
                    // count alike.
                    if (((int)c.V0 >= 0))
                    {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    }
                    else
                    {
                        c.V1 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                        t0 = 0u;
                        t2 = c.V1;
                        c.V1 = t0 - t2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, t0, t2);
                    }
                    // Keeps the smaller value. For results −3000, 500 and 7000, S3 ends at 500.
                    t2 = c.V1;
                    t3 = c.S3;
                    c.V0 = ((int)t2 < (int)t3) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 19, c.V0, t2, t3);
                    if (c.V0 != 0u)
                    {
                        c.S3 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                    }
                    // Moves to the next word and increments the index, in step with the count
                    // check.
                    t0 = c.S0;
                    c.S0 = c.S0 + 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, ((short)(4)), c.S0, t0);
                    t0 = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, ((short)(1)), c.S1, t0);
                }
                // If the closest distance exceeds 7864320, or nothing was scanned, S2 is returned
                // as it came in.
                t0 = c.V0;
                t2 = c.S3;
                c.V0 = ((int)t0 < (int)t2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 19, c.V0, t0, t2);
                if (c.V0 != 0u)
                {
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                }
                else
                {
                    c.V0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    // Builds the upper bound 65536 | 26214 = 91750.
                    c.V0 = 65536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    t0 = c.V0;
                    c.V0 = c.V0 | 26214u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, ((ushort)(26214)), c.V0, t0);
                    t0 = c.V0;
                    t2 = c.S2;
                    c.V0 = ((int)t0 < (int)t2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, t0, t2);
                    // S2 at or below 91750 is left as is. Otherwise S2 is replaced with 91750.
                    if (c.V0 == 0u)
                    {
                        t0 = 0u;
                        c.V0 = 39320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, ((ushort)(39320)), c.V0, t0);
                    }
                    else
                    {
                        t0 = 0u;
                        c.V0 = 39320u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, ((ushort)(39320)), c.V0, t0);
                        c.S2 = 65536u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                        t0 = c.S2;
                        c.S2 = c.S2 | 26214u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 18, ((ushort)(26214)), c.S2, t0);
                    }
                    // The lower test uses 39320, so S2 must be at least 39321. A smaller value
                    // becomes 39321. For S2 = 20000 with a near entry, the result is 39321. For S2
                    // = 100000, it is 91750.
                    t0 = c.V0;
                    t2 = c.S2;
                    c.V0 = ((int)t0 < (int)t2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 18, c.V0, t0, t2);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    }
                    else
                    {
                        c.V0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                        t0 = 0u;
                        c.S2 = 39321u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(18, 0, ((ushort)(39321)), c.S2, t0);
                        c.V0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
                    }
                }
            }
            // Restores the saved registers and drops the frame. V0 already holds the result.
            c.RA = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            t28 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(40)), c.SP, t28);
        }
        
        /// <summary>
        /// Runs the handler registered in slot 341 instead of the built-in routine. With no
        /// handler, it falls through to the _Orig method using the same context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(341)]
        public static void AISpeeds_CalcCopTopSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[341];
            if (hook != null) { hook(c, m); return; }
            AISpeeds_CalcCopTopSpeed__FP8Car_tObj_Orig(c, m);
        }

        /// <summary>
        /// Returns a speed in V0 and updates the fields at offsets 1840 and 148 of the object in A0
        /// as a side effect. The object pointer is kept in S0 across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AISpeeds_CalcCopTopSpeed__FP8Car_tObj_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint t62;
            uint t3;
            uint t2;
            uint t0;
            t62 = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(-24)), c.SP, t62);
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            mem.WriteU32(c.SP + 20u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // RA is set to a fixed return address before the call, as the callee expects.
            c.RA = 2147939000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The callee receives the unchanged A0 and leaves its result in V0.
            AISpeeds_CalcOpponentCurveSpeed__FP8Car_tObj(c, m);
            // Keeps the smaller of the callee result and the word at offset 1736 (signed). A0
            // holds this capped speed from here on.
            c.V1 = mem.ReadU32(c.S0 + 1736u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1736u, c.V1);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            t2 = c.A0;
            t3 = c.V1;
            c.V0 = ((int)t2 < (int)t3) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, t2, t3);
            if (c.V0 != 0u)
            {
                c.V1 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
            }
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            // Loads a global word at GP+104 and the object word at 1856. Both are divided by 256
            // below.
            c.V1 = mem.ReadU32(c.GP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.GP + 104u, c.V1);
            c.V0 = mem.ReadU32(c.S0 + 1856u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1856u, c.V0);
            // Adding 255 before an arithmetic shift when negative makes the shift round toward
            // zero. For −300: −300 + 255 = −45, and −45 >> 8 = −1, rather than −2.
            if (((int)c.V1 < 0))
            {
                t0 = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, ((short)(255)), c.V1, t0);
            }
            t0 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t0);
            if (((int)c.V0 < 0))
            {
                t0 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)(255)), c.V0, t0);
            }
            t0 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t0);
            { long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, signed: true); };
            c.A1 = 65536u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            t2 = c.A1;
            t3 = c.V1;
            c.V0 = ((int)t2 < (int)t3) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, t2, t3);
            // The product is stored at offset 1840 before the comparison result is used.
            mem.WriteU32(c.S0 + 1840u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 1840u, c.V1);
            // Offset 148 receives the larger of the product and 65536. A product of 4 stores
            // 65536, and a product of 70000 stores 70000.
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.S0 + 148u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S0 + 148u, c.A1);
            }
            else
            {
                mem.WriteU32(c.S0 + 148u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 148u, c.V1);
            }
            c.V0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            // The capped speed is divided by 256 with the same rounding toward zero.
            if (((int)c.V0 < 0))
            {
                t0 = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, ((short)(255)), c.V0, t0);
            }
            // Rereads the value just stored at 1840 and scales it down by 256 the same way.
            c.V1 = mem.ReadU32(c.S0 + 1840u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1840u, c.V1);
            t0 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, t0);
            if (((int)c.V1 < 0))
            {
                t0 = c.V1;
                c.V1 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, ((short)(255)), c.V1, t0);
            }
            t0 = c.V1;
            c.V0 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, t0);
            { long r = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, c.A0, c.V0, signed: true); };
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
            // The final factor is the word at offset 1364. The returned V0 is the low 32 bits of
            // the earlier product times this field.
            c.V0 = mem.ReadU32(c.S0 + 1364u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1364u, c.V0);
            { long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, signed: true); };
            c.RA = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            c.V0 = c.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(2, c.V0, c.LO);
            t62 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, ((short)(24)), c.SP, t62);
        }
        /// <summary>
        /// Dispatches slot 342 the same way, falling back to the traffic _Orig routine when no
        /// handler is registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(342)]
        public static void AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[342];
            if (hook != null) { hook(c, m); return; }
            AISpeeds_CalcTrafficTopSpeed__FP8Car_tObj_Orig(c, m);
        }
    }
}
