/*
 * Translated MIPS routines run against a CpuContext register file and PSMemory, and each register
 * step is mirrored into PgxpCpu whenever Pgxp.CpuTracking is set. GetPlaneY__FPC8coorddefN20_Orig
 * combines several fixedmult results taken over three records of three words each, then hands the
 * total to rdiv, leaving rdiv's V0 as its own result. Sched_ExecuteCheck__FiiiiPiN24i and
 * Sched_CreateNewSchedule__FPci first look for a delegate in __HookSlots and run their _Orig
 * routine only when that slot is null. Sched_ExecuteCheck__FiiiiPiN24i_Orig reads extra arguments
 * from the caller's stack and picks a byte index from a table of 20 columns per row. It copies
 * three words from parallel tables into caller-given addresses and returns a 0 or 1 flag in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// A0, A1 and A2 each point at a record whose words sit at offsets 0, 4 and 8. The three
        /// word pairs of A0 and A1 go through fixedmult, are summed and negated into d. The A0 and
        /// A2 pairs at offsets 0 and 8 are then added to d, and the negated total goes to rdiv in
        /// A0, with word 4 of the A0 record as A1. If fixedmult multiplies and rdiv divides A0 by
        /// A1, this solves a·(x,y,z) − a·b = 0 for y at the x and z of the third record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetPlaneY__FPC8coorddefN20_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            // Opens a 40-byte frame and saves RA and S0–S3 at offsets 16–32. Those registers carry
            // the pointers and partial sums across the fixedmult calls, and each call overwrites
            // A0, A1 and V0.
            uint s = c.SP;
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-40), c.SP, s); }
            
            b.WriteU32(c.SP + 24, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
            
            // S2 keeps the first record pointer because A0 is reused for every call argument.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 4, c.S2); }
            
            b.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }
            
            b.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
            
            b.WriteU32(c.SP + 28, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
            
            b.WriteU32(c.SP + 20, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
            
            c.A0 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
            
            c.A1 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
            
            // S3 keeps the third record pointer. It is first needed after three calls, so it must
            // live in a saved register.
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }
            
            // RA gets a guest return address before each call, so the callee sees the same link
            // value as the translated program.
            c.RA = 2148232728u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            fixedmult(c, m);
            
            c.A0 = b.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 4, c.A0); }
            
            c.A1 = b.ReadU32(c.S0 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 4, c.A1); }
            
            // The first product moves to S1 right away because the next fixedmult call returns in
            // V0 and would overwrite it.
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
            
            c.RA = 2148232744u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            fixedmult(c, m);
            
            c.A0 = b.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
            
            c.A1 = b.ReadU32(c.S0 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 8, c.A1); }
            
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            
            c.RA = 2148232760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            fixedmult(c, m);
            
            // Sums the three products of matching words in the A0 and A1 records.
            uint v1 = c.S1;
            uint v2 = c.S0;
            c.S1 = v1 + v2;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 17, 16, c.S1, v1, v2); }
            
            uint v3 = c.S1;
            uint v4 = c.V0;
            c.S1 = v3 + v4;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 17, 2, c.S1, v3, v4); }
            
            c.A0 = b.ReadU32(c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2, c.A0); }
            
            c.A1 = b.ReadU32(c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3, c.A1); }
            
            // Negates the sum to form d. For example, products of 10, 20 and 30 give S1 = −60.
            uint v5 = 0u;
            uint v6 = c.S1;
            c.S1 = v5 - v6;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(17, 0, 17, c.S1, v5, v6); }
            
            c.RA = 2148232784u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            fixedmult(c, m);
            
            // Only words 0 and 8 of the third record are used. Its word 4 is never read.
            c.A0 = b.ReadU32(c.S2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S2 + 8, c.A0); }
            
            c.A1 = b.ReadU32(c.S3 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S3 + 8, c.A1); }
            
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); }
            
            c.RA = 2148232800u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            fixedmult(c, m);
            
            uint v7 = c.S0;
            uint v8 = c.V0;
            c.S0 = v7 + v8;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, v7, v8); }
            
            // S0 becomes the two new products plus d. For example, 5 + 7 − 60 = −48, so the
            // negation below passes 48 to rdiv.
            uint v9 = c.S0;
            uint v10 = c.S1;
            c.S0 = v9 + v10;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 17, c.S0, v9, v10); }
            
            // The divisor is word 4 of the first record, loaded into A1 for rdiv.
            c.A1 = b.ReadU32(c.S2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S2 + 4, c.A1); }
            
            uint v11 = 0u;
            uint v12 = c.S0;
            c.A0 = v11 - v12;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 0, 16, c.A0, v11, v12); }
            
            c.RA = 2148232820u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            
            // Whatever rdiv leaves in V0 is the routine's result. The epilogue below restores only
            // RA, S0–S3 and SP.
            rdiv(c, m);
            
            // Saved registers come back from their own slots. SP is restored last because every
            // load is addressed relative to it.
            c.RA = b.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
            
            c.S3 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
            
            c.S2 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
            
            c.S1 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            
            c.S0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            
            uint v13 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)40, c.SP, v13); }
        }

        /// <summary>
        /// A non-null delegate in __HookSlots slot 1210 fully replaces the routine. It receives the
        /// same context and memory, and the _Orig body does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1210)]
        public static void Sched_ExecuteCheck__FiiiiPiN24i(CpuContext c, IMemory m)
        {
            var slot = Recompiled.nfs4_nfs4.__HookSlots[1210];
            if (slot != null) { slot(c, m); return; }
            Sched_ExecuteCheck__FiiiiPiN24i_Orig(c, m);
        }

        /// <summary>
        /// A0–A3 come in registers. Four more words are read from SP+16 to SP+28 of the caller's
        /// frame, where the MIPS O32 convention places arguments five to eight. No frame is opened
        /// because nothing is called. The words at SP+16, SP+20 and SP+24 are used as output
        /// addresses, and the word at SP+28 as a flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sched_ExecuteCheck__FiiiiPiN24i_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint v1 = c.V0;
            // T2 holds a global address that is read twice: once for the branch test and again for
            // the halving step near the end.
            c.T2 = c.V0 - 3228u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, (short)(-3228), c.T2, v1); }
            
            c.V0 = b.ReadU32(c.T2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2 + 4, c.V0); }
            
            c.T0 = b.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 16, c.T0); }
            
            c.T3 = b.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.SP + 20, c.T3); }
            
            c.T1 = b.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.SP + 24, c.T1); }
            
            c.V1 = b.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 28, c.V1); }
            
            uint v2 = c.V0;
            // A signed value below 16 at T2+4 takes the fallback path below the else block, which
            // skips the table lookup and the mask test.
            c.V0 = (int)c.V0 < 16 ? 1u : 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)16, c.V0, v2); }
            
            if (c.V0 != 0u)
            {
                // A0 is copied into T4 on both arms. Only the main path uses it, as a
                // multiplicand.
                c.T4 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 4, c.T4); }
            }
            else
            {
                c.T4 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(12, 4, c.T4); }
                
                // Adding 15 to negative values before the arithmetic shift makes the divide by 16
                // truncate toward zero. For example, −17 + 15 = −2, and −2 >> 4 = −1.
                if ((int)c.A2 < 0)
                {
                    uint temp = c.A2;
                    c.A2 = c.A2 + 15u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)15, c.A2, temp); }
                }
                uint v3 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 4, c.A2, v3); }
                
                // The same trick with 65535 truncates the divide by 65536, so A2 ends up divided
                // by 2^20 toward zero. For example, 5242880 → 327680 → 5, and −32 → −2 → 65533 >>
                // 16 = 0.
                if ((int)c.A2 >= 0)
                {
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
                }
                else
                {
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 6, c.V0); }
                    uint v4 = 0u;
                    c.V0 = 65535u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, (ushort)65535, c.V0, v4); }
                    uint v5 = c.A2;
                    uint v6 = c.V0;
                    c.V0 = v5 + v6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, v5, v6); }
                }
                uint v7 = c.V0;
                c.A2 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 2, 16, c.A2, v7); }
                
                uint v8 = c.A2;
                // Column values of 20 or more are clamped to 19, the last column of the 20-wide
                // byte table.
                c.V0 = (int)c.A2 < 20 ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 6, (short)20, c.V0, v8); }
                
                if (c.V0 == 0u)
                {
                    c.A2 = 19u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                }
                
                // A nonzero eighth argument forces column 0. Both arms load the same upper half,
                // so V1 becomes the table base either way.
                if (c.V1 == 0u)
                {
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                }
                else
                {
                    c.V1 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    c.A2 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
                }
                
                uint v9 = c.V1;
                c.V1 = c.V1 - 3324u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-3324), c.V1, v9); }
                
                // Computes A1 × 20 as ((A1 << 2) + A1) << 2. For example, A1 = 2 and A2 = 7 give
                // offset 47 into the byte table at base − 3324.
                uint v10 = c.A1;
                c.V0 = c.A1 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 2, c.V0, v10); }
                
                uint v11 = c.V0;
                uint v12 = c.A1;
                c.V0 = v11 + v12;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, v11, v12); }
                
                uint v13 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, v13); }
                
                uint v14 = c.A2;
                uint v15 = c.V0;
                c.V0 = v14 + v15;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 6, 2, c.V0, v14, v15); }
                
                uint v16 = c.V0;
                uint v17 = c.V1;
                c.V0 = v16 + v17;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v16, v17); }
                
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                
                // The byte read here is an index shared by four word tables. A byte load is not
                // tracked, so PGXP just drops its record of A0.
                c.A0 = b.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                
                uint v18 = c.V1;
                c.V1 = c.V1 - 3436u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-3436), c.V1, v18); }
                
                // The index is scaled by 4 to a word offset, and A0 keeps that offset for all four
                // tables.
                uint v19 = c.A0;
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, v19); }
                
                uint v20 = c.A0;
                uint v21 = c.V1;
                c.V1 = v20 + v21;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 3, c.V1, v20, v21); }
                
                c.V0 = b.ReadU32(c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1, c.V0); }
                
                // The signed 64-bit product of A3 and the original A0 goes into HI:LO. Only LO is
                // read later, so just its low 32 bits affect the result.
                uint v22 = c.A3;
                uint v23 = c.T4;
                {
                    long mul = (long)(int)v22 * (int)v23;
                    c.LO = (uint)mul;
                    c.HI = (uint)(mul >> 32);
                }
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(7, 12, c.HI, c.LO, v22, v23, true); }
                
                // The first output: *T0 receives the entry from the table at base − 3436.
                b.WriteU32(c.T0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
                
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint v24 = c.V0;
                c.V0 = c.V0 - 3380u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-3380), c.V0, v24); }
                
                // *T1 receives the entry at the same index from the table at base − 3380.
                uint v25 = c.A0;
                uint v26 = c.V0;
                c.V0 = v25 + v26;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, v25, v26); }
                
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                
                b.WriteU32(c.T1, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1, c.V0); }
                
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint v27 = c.V0;
                c.V0 = c.V0 - 3408u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-3408), c.V0, v27); }
                
                // *T3 receives the entry from the table at base − 3408.
                uint v28 = c.A0;
                uint v29 = c.V0;
                c.V0 = v28 + v29;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, v28, v29); }
                
                c.V0 = b.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
                
                // The fourth table, at base − 3352, supplies the mask word tested below.
                uint v30 = c.V1;
                c.V1 = c.V1 - 3352u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-3352), c.V1, v30); }
                
                b.WriteU32(c.T3, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T3, c.V0); }
                
                // The word at T2+4 is reloaded and halved toward zero. Its sign bit, taken into
                // V1, is added before the shift. For example, 17 → 8, and −3 → −2 >> 1 = −1.
                c.V0 = b.ReadU32(c.T2 + 4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T2 + 4, c.V0); }
                
                uint v31 = c.A0;
                uint v32 = c.V1;
                c.A0 = v31 + v32;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, v31, v32); }
                
                uint v33 = c.V0;
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, v33); }
                
                uint v34 = c.V0;
                uint v35 = c.V1;
                c.V0 = v34 + v35;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, v34, v35); }
                
                uint v36 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, v36); }
                
                c.V1 = b.ReadU32(c.A0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0, c.V1); }
                
                // LO is read only now. The MIPS multiply result sits in HI:LO until mflo moves it
                // to a general register.
                c.T5 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(13, c.T5, c.LO); }
                
                uint v37 = c.V0;
                uint v38 = c.T5;
                c.V0 = v37 + v38;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 13, c.V0, v37, v38); }
                
                // (x & mask) ^ mask is zero exactly when every bit of the mask is also set in x,
                // where x is half the count plus the product. For example, with mask 3, x = 7
                // gives V0 = 1 and x = 5 gives 2, so V0 = 0. A zero mask always gives 1.
                uint v39 = c.V0;
                uint v40 = c.V1;
                c.V0 = v39 & v40;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, v39, v40); }
                
                uint v41 = c.V0;
                uint v42 = c.V1;
                c.V0 = v41 ^ v42;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, v41, v42); }
                
                uint v43 = c.V0;
                c.V0 = c.V0 < 1u ? 1u : 0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, v43); }
                
                return;
            }
            
            // Fallback: offsets 3412, 3356 and 3384 are each 24 bytes past 3436, 3380 and 3408. So
            // *T0, *T1 and *T3 receive entry 6 of the same three tables the main path indexes.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            
            c.V0 = b.ReadU32(c.V0 - 3412u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3412u, c.V0); }
            
            b.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }
            
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            
            c.V0 = b.ReadU32(c.V0 - 3356u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3356u, c.V0); }
            
            b.WriteU32(c.T1, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T1, c.V0); }
            
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            
            c.V1 = b.ReadU32(c.V0 - 3384u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 - 3384u, c.V1); }
            
            // The fallback returns 1 in V0 without running the mask test.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            
            b.WriteU32(c.T3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T3, c.V1); }
        }

        /// <summary>
        /// A non-null delegate in __HookSlots slot 1211 runs in place of
        /// Sched_CreateNewSchedule__FPci_Orig. Otherwise the _Orig routine gets the same context
        /// and memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1211)]
        public static void Sched_CreateNewSchedule__FPci(CpuContext c, IMemory m) 
        {
            var slot = Recompiled.nfs4_nfs4.__HookSlots[1211];
            if (slot != null) { slot(c, m); return; }
            Sched_CreateNewSchedule__FPci_Orig(c, m);
        }
    }
}
