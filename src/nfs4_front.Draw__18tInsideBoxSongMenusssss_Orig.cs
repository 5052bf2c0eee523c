/*
 * Updates per-row fade levels and a signed scroll offset held in the structure passed in A0, then
 * calls a routine once for each row of a five-row window whose index falls inside a list. The work
 * runs only when the word at offset 120 of a globally referenced structure is nonzero. The first
 * loop fades out the halfwords at A0+126..134 except the middle one, which fades in. The scroll
 * offset at A0+110 is then stepped toward zero. The second loop steps each row's halfword at
 * A0+116..124 by 32 toward 128 or 0, and passes it with the row's position to the dispatched
 * routine.
 */
namespace Recompiled
{
    using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
    using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

    public static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw__18tInsideBoxSongMenusssss_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint prev, lhs, rhs;
            // A 72-byte frame is built. Slots 32..68 keep S0–S7, FP and RA for the epilogue, and
            // slots 16..24 carry the callback's fifth to seventh arguments.
            prev = c.SP;
            c.SP -= 72u;
            // When PGXP CPU tracking is on, each register result is mirrored to the tracker under
            // its MIPS register number (29 is SP). Removing these calls changes no values here,
            // only what the tracker sees.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-72), c.SP, prev);
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            // S2 keeps the first argument for the whole call, and every field offset used below is
            // relative to it.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads the pointer to the shared global structure. The second loop reloads it each
            // row, because V0 and V1 are not preserved across the dispatched call.
            c.V0 = mem.ReadU32(c.V0 + 11640u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 11640u, c.V0);
            // SP+92 in this frame is the caller's SP+20, so this is the sixth argument. SP+88,
            // read into S6, is the fifth.
            c.A0 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 92u, c.A0);
            mem.WriteU32(c.SP + 60u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 60u, c.S7);
            mem.WriteU32(c.SP + 68u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68u, c.RA);
            mem.WriteU32(c.SP + 64u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 64u, c.FP);
            mem.WriteU32(c.SP + 56u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 56u, c.S6);
            mem.WriteU32(c.SP + 52u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 52u, c.S5);
            mem.WriteU32(c.SP + 48u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 48u, c.S4);
            mem.WriteU32(c.SP + 44u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3);
            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            mem.WriteU32(c.SP + 32u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
            // A zero word at offset 120 of the global structure skips all updates and drawing;
            // only the frame is popped.
            c.V0 = mem.ReadU32(c.V0 + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 120u, c.V0);
            c.S6 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(22, c.SP + 88u, c.S6);
            // S7 keeps the second argument, which becomes the callback's third argument.
            c.S7 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
            if (c.V0 != 0u)
            {
                // S5 is the sign-extended low halfword of A2 plus half of (the sixth argument
                // minus 21), using an arithmetic shift. Example: A2=100 and the sixth argument 41
                // give 100 + (20>>1) = 110.
                prev = c.A2;
                c.V1 = c.A2 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 16, c.V1, prev);
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                prev = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                prev = c.V0;
                c.V0 = c.V0 - 21u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-21), c.V0, prev);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                lhs = c.V1;
                rhs = c.V0;
                c.S5 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(21, 3, 2, c.S5, lhs, rhs);
                // S1 counts rows 0..4, while V1 walks S2 in 2-byte steps, so V1+126 addresses the
                // row's halfword.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 18, c.V1);
                while (true)
                {
                    // Pending interrupts are serviced on each pass of the loop.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Row 2, the middle one, is skipped here and raised separately after the loop.
                    if (c.S1 != c.A0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.V1 + 126u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 126u, c.V0);
                        prev = c.V0;
                        // Every other row's value drops by 8 and is clamped at 0. Example: 5
                        // becomes -3, which is stored as 0; 40 becomes 32.
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, prev);
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
                        }
                        mem.WriteU16(c.V1 + 126u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 126u, c.V0);
                    }
                    prev = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                    prev = c.S1;
                    c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)5, c.V0, prev);
                    // The loop ends once S1 reaches 5, after exactly five rows.
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.V1;
                    c.V1 = c.V1 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, prev);
                }
                prev = c.V1;
                c.V1 = c.V1 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2, c.V1, prev);
                // The middle row's halfword at S2+130 rises by 8, capped at 128. Example: 124
                // gives 132, which is stored as 128; 64 gives 72.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 130u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 130u, c.V0);
                prev = c.V0;
                c.V1 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)8, c.V1, prev);
                prev = c.V1;
                c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)129, c.V0, prev);
                if (c.V0 == 0u)
                {
                    c.V1 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                // The offset at +110 is read twice: sign-extended for the zero test, and raw for
                // the 16-bit sum below.
                c.V0 = (uint)(short)mem.ReadU16(c.S2 + 110u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 110u, c.V0);
                c.A0 = mem.ReadU16(c.S2 + 110u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S2 + 110u, c.A0);
                mem.WriteU16(c.S2 + 130u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S2 + 130u, c.V1);
                bool resetIndex = true;
                // A nonzero offset moves by twice the signed step at +112 and stops once it
                // reaches or crosses zero. Example: offset 10 with step -3 gives 4, then -2, which
                // the negative-step branch stores as 0. Offset -10 with step 3 gives -4, then 2,
                // which the positive-step branch stores as 0.
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU16(c.S2 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
                    c.V1 = (uint)(short)mem.ReadU16(c.S2 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 112u, c.V1);
                    prev = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);
                    lhs = c.A0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, lhs, rhs);
                    mem.WriteU16(c.S2 + 110u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S2 + 110u, c.V0);
                    if ((int)c.V1 < 0)
                    {
                        prev = c.V0;
                        // Shifting left by 16 exposes bit 15 of the new offset as the sign bit,
                        // testing the stored 16-bit value.
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                        if ((int)c.V0 < 0)
                        {
                            mem.WriteU16(c.S2 + 110u, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 110u, 0u);
                        }
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.S2 + 112u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 112u, c.V0);
                    if ((int)c.V0 > 0)
                    {
                        c.S1 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                        c.V0 = (uint)(short)mem.ReadU16(c.S2 + 110u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 110u, c.V0);
                        if ((int)c.V0 > 0)
                        {
                            c.V0 = 2148597760u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            mem.WriteU16(c.S2 + 110u, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S2 + 110u, 0u);
                        }
                        else
                        {
                            resetIndex = false;
                        }
                    }
                }
                // S1 is zero on every path into the second loop, so the row count restarts from 0.
                if (resetIndex)
                {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                prev = c.V0;
                // FP is the base of a fixed table. Each valid index selects a word at
                // FP+924+4*index that decides the fade direction for that row.
                c.FP = c.V0 + 22712u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, (short)22712, c.FP, prev);
                prev = c.A3;
                c.V0 = c.A3 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 16, c.V0, prev);
                prev = c.V0;
                // S4 is the sign-extended low halfword of A3, passed unchanged to every callback
                // as its fifth argument.
                c.S4 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(20, 2, 16, c.S4, prev);
                // S3 starts at -40 and grows by 21 per row. Rows therefore sit at S5-40, -19, +2,
                // +23 and +44, so the middle row lies near S5.
                c.S3 = 4294967256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                // S0 steps through S2 in 2-byte increments. S0+116 is the row's fade halfword, and
                // S0+126 is the value adjusted by the first loop.
                c.S0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.V0 + 11640u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 11640u, c.V1);
                    // The list index is the global structure's signed halfword at +116 plus the
                    // row minus 2. The window therefore covers two entries before and two after
                    // that halfword. Example: a value of 0 makes rows 0 and 1 give -2 and -1, and
                    // those are skipped.
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 116u, c.V0);
                    lhs = c.V0;
                    rhs = c.S1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
                    prev = c.V0;
                    c.A1 = c.V0 - 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-2), c.A1, prev);
                    // Only indexes from 0 up to the signed count are drawn. The count is the word
                    // reached through the pointer stored at offset 120 of the global structure.
                    if ((int)c.A1 >= 0)
                    {
                        c.V0 = mem.ReadU32(c.V1 + 120u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 120u, c.V0);
                        c.V0 = mem.ReadU32(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        lhs = c.A1;
                        rhs = c.V0;
                        c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, lhs, rhs);
                        bool inList = c.V0 != 0u;
                        prev = c.A1;
                        c.V0 = c.A1 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, prev);
                        if (inList)
                        {
                            lhs = c.V0;
                            rhs = c.FP;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 30, c.V0, lhs, rhs);
                            c.V0 = mem.ReadU32(c.V0 + 924u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 924u, c.V0);
                            // A nonzero table word moves the row's fade up by 32; zero moves it
                            // down by 32.
                            if (c.V0 != 0u)
                            {
                                c.V0 = mem.ReadU16(c.S0 + 116u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 116u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 + 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, prev);
                            }
                            else
                            {
                                c.V0 = mem.ReadU16(c.S0 + 116u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 116u, c.V0);
                                prev = c.V0;
                                c.V0 = c.V0 - 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-32), c.V0, prev);
                            }
                            mem.WriteU16(c.S0 + 116u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 116u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 116u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 116u, c.V0);
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 < 129 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)129, c.V0, prev);
                            bool withinLimit = c.V0 != 0u;
                            c.V0 = 128u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // The fade is clamped into 0..128. Example: 112+32=144 is stored as
                            // 128, and 16-32=-16 is stored as 0.
                            if (!withinLimit)
                            {
                                mem.WriteU16(c.S0 + 116u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 116u, c.V0);
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 116u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 116u, c.V0);
                            if ((int)c.V0 < 0)
                            {
                                mem.WriteU16(c.S0 + 116u, (ushort)0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 116u, 0u);
                            }
                            prev = c.A1;
                            c.A1 = c.A1 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, prev);
                            prev = c.S7;
                            c.A2 = c.S7 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 23, 16, c.A2, prev);
                            // The word at S2+104 points to a record. Its signed halfword at +96 is
                            // added to S2 to form the first argument, and its word at +100 is the
                            // address that is called.
                            c.V1 = mem.ReadU32(c.S2 + 104u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 104u, c.V1);
                            c.A3 = mem.ReadU16(c.S2 + 110u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S2 + 110u, c.A3);
                            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 96u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1 + 96u, c.A0);
                            prev = c.A1;
                            c.A1 = (uint)((int)c.A1 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, prev);
                            // The stack arguments are S4 at SP+16, the row fade at SP+20 and the
                            // row's +126 value at SP+24.
                            mem.WriteU32(c.SP + 16u, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16u, c.S4);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 116u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 116u, c.V0);
                            prev = c.A2;
                            c.A2 = (uint)((int)c.A2 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 16, c.A2, prev);
                            mem.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                            c.V0 = (uint)(short)mem.ReadU16(c.S0 + 126u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 126u, c.V0);
                            lhs = c.S2;
                            rhs = c.A0;
                            c.A0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 18, 4, c.A0, lhs, rhs);
                            mem.WriteU32(c.SP + 24u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24u, c.V0);
                            // The fourth argument is the row position: the fifth argument's
                            // halfword, plus the scroll offset, plus S5 and S3, sign-extended to
                            // 16 bits. Example: S5=110, offset 0, S6=0 and row 0 give 110-40 = 70.
                            lhs = c.S5;
                            rhs = c.S3;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 19, c.V0, lhs, rhs);
                            lhs = c.A3;
                            rhs = c.V0;
                            c.A3 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
                            lhs = c.S6;
                            rhs = c.A3;
                            c.A3 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 7, c.A3, lhs, rhs);
                            prev = c.A3;
                            c.A3 = c.A3 << 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, prev);
                            c.V0 = mem.ReadU32(c.V1 + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 100u, c.V0);
                            prev = c.A3;
                            c.A3 = (uint)((int)c.A3 >> 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, prev);
                            // RA is set to the return address before the call, and the dispatcher
                            // runs the routine found at that address with the current registers
                            // and memory.
                            c.RA = 2147609956u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        }
                    }
                    prev = c.S3;
                    // The next row is 21 units further along.
                    c.S3 = c.S3 + 21u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)21, c.S3, prev);
                    prev = c.S1;
                    c.S1 = c.S1 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prev);
                    prev = c.S1;
                    // The loop stops after five rows, whether or not any row was drawn.
                    c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)5, c.V0, prev);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    prev = c.S0;
                    c.S0 = c.S0 + 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)2, c.S0, prev);
                }
                prev = c.S0;
                c.S0 = c.S0 + 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)2, c.S0, prev);
            }
            // The epilogue reloads the registers saved by the prologue and pops the 72-byte frame.
            // The same exit serves the early-skip path.
            c.RA = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68u, c.RA);
            c.FP = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 64u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 60u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 56u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 52u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 48u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)72, c.SP, prev);
        }
    }
}
