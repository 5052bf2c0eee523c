/*
 * Builds and queues textured four-corner GPU primitives for a closed strip of 64 vertices, but
 * only when a global enable word is nonzero. A tick counter first sets two moving five-slot bands
 * in a 32-byte table on the stack. The matrix at A0 and coordinate at A1 become a 16-bit rotation
 * and a translation, which are stored in the cache block at A2 and loaded into the GTE. A 32-step
 * loop then transforms four corners per segment and writes up to two 40-byte primitives at the
 * cursor S0+4, linking each into the list word at S0[0]. The band table decides whether a
 * segment's second primitive is drawn and which word it takes from a level table.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawC_ShowroomPrims__FP10matrixtdefP8coorddefP13Draw_CarCache_Orig(CpuContext c, IMemory m) {
            var mem = (PSMemory)m;
            // Reserves an 88-byte frame. SP+16..47 is a 32-entry signed-byte band table, SP+48 and
            // SP+52 hold the two band start phases, SP+56 and SP+60 hold their steps, and
            // SP+64..87 save S0-S4 and RA.
            uint sp = c.SP; c.SP = c.SP - 88u;
            // Each line guarded by Pgxp.CpuTracking passes the same register numbers and values to
            // the PGXP tracker only when tracking is on. The result itself comes from the
            // statement just before it, so the two must stay paired when editing.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, sp);
            c.V1 = 2147811328u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = (uint)mem.ReadU32(c.V1 + 6556u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 6556u, c.V1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
            // S1 receives a pointer read from 2148663296 + 8908. S1+6 is later passed to
            // ChangeTPage__FPUsi, and S1's first four words are copied into every primitive built
            // here.
            c.S1 = (uint)mem.ReadU32(c.V0 + 8908u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.V0 + 8908u, c.S1);
            mem.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76u, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            mem.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 6, c.S0);
            mem.WriteU32(c.SP + 84u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84u, c.RA);
            mem.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80u, c.S4);
            // The word loaded from 2147811328 + 6556 acts as an enable flag. When it is zero the
            // whole body is skipped and the function only restores registers and the frame.
            if (c.V1 != 0u) {
                // RA is set to the return address in the CPU context before each call, as a MIPS
                // jal would set it.
                c.RA = 2148292952u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // gettick returns its counter in V0. The steps below turn its low 8 bits into a
                // band phase.
                gettick(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // Computes tick minus 256 times tick/256 truncated toward zero, then shifts the
                // result right by 3. The negative branch adds 255 before shifting so the division
                // rounds toward zero. Example: tick 1000 gives 3, then 1000-768 = 232, then 29.
                // Tick -1000 gives -745>>8 = -3, then -232, then -29; the later masks with 31 fold
                // negative phases back into range.
                if ((int)c.V1 >= 0) {
                    { uint _t = (uint)c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _t); }
                } else {
                    { uint _t = (uint)c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _t); }
                    { uint _t = (uint)c.V1; c.V0 = unchecked(c.V1 + 255u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)255), c.V0, _t); }
                    { uint _t = (uint)c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _t); }
                }
                { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 << 8); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, _t); }
                { uint _ta = (uint)c.V1, _tb = (uint)c.V0; c.V0 = unchecked(c.V1 - c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _ta, _tb); }
                { uint _t = (uint)c.V0; c.V1 = (uint)((int)c.V0 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 3, c.V1, _t); }
                // The word at GP+4792 chooses how the second band moves. In both branches the
                // first band starts at the phase in V1 with step -1, stored at SP+56.
                c.V0 = (uint)mem.ReadU32(c.GP + 4792u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4792u, c.V0);
                c.A0 = unchecked(0u + 4294967295u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // The phase is stored unchanged as the first band's start. Both branches below
                // derive the second band's start from V1.
                mem.WriteU32(c.SP + 48u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 48u, c.V1);
                // Nonzero flag: the second band starts at 32 - phase and steps +1, so it mirrors
                // the first band and runs the opposite way as the tick grows. Example: phase 29
                // gives start 3, covering slots 3..7.
                if (c.V0 != 0u) {
                    mem.WriteU32(c.SP + 56u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 56u, c.A0);
                    c.V0 = unchecked(0u + 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    { uint _ta = (uint)c.V0, _tb = (uint)c.V1; c.V0 = unchecked(c.V0 - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _ta, _tb); }
                    mem.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    c.V0 = unchecked(0u + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU32(c.SP + 60u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 60u, c.V0);
                } else {
                    // Zero flag: the second band starts half a turn away at (phase + 16) & 31 and
                    // also steps -1. Example: phase 29 gives start 13, so the bands cover slots
                    // 29..25 and 13..9 and cannot overlap.
                    mem.WriteU32(c.SP + 56u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 56u, c.A0);
                    { uint _ta = (uint)c.V1, _tb = (uint)c.V0; c.V0 = unchecked(c.V1 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)16), c.V0, _ta); }
                    { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 & 31u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, _t); }
                    mem.WriteU32(c.SP + 52u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 52u, c.V0);
                    mem.WriteU32(c.SP + 60u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 60u, c.A0);
                }
                // Fills all 32 table bytes, from SP+47 down to SP+16, with -1, which marks a slot
                // as outside every band. T0 counts from 31 down past 0, so exactly 32 bytes are
                // written.
                c.V1 = unchecked(0u + 4294967295u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                c.T0 = unchecked(0u + 31u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                { uint _t = (uint)c.SP; c.V0 = unchecked(c.SP + 47u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)47), c.V0, _t); }
                while (true) {
                    // Interrupts.Poll runs at the top of every loop iteration, so emulated
                    // interrupts are still serviced during these loops.
                    Interrupts.Poll(c, m);
                    // Writes one byte and then steps V0 down by one, so the last write lands at
                    // SP+16.
                    mem.WriteU8(c.V0, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.V1);
                    { uint _t = (uint)c.T0; c.T0 = unchecked(c.T0 + 4294967295u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(-1)), c.T0, _t); }
                    // Leaves after the 32nd write, when T0 drops from 0 to -1.
                    if ((int)c.T0 < 0) break;
                    { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 + 4294967295u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _t); }
                }
                { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 + 4294967295u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, _t); }
                // Stamps two bands of five slots. Pass T0 reads its phase from SP+48+4*T0 and its
                // step from SP+56+4*T0, walking A2 and T1 forward by one word per pass.
                c.T0 = unchecked(0u + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                { uint _t = (uint)c.SP; c.T2 = unchecked(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 29, unchecked((short)16), c.T2, _t); }
                { uint _t = (uint)c.SP; c.T1 = unchecked(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, unchecked((short)56), c.T1, _t); }
                { uint _t = (uint)c.SP; c.A2 = unchecked(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)48), c.A2, _t); }
                // Each outer pass restarts the level A3 at 0 and points A1 and A0 at this band's
                // phase word and step word.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A3 = unchecked(0u + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    c.A1 = c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
                    c.A0 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 9, c.A0);
                    // For level A3 from 0 to 4, slot = (phase + A3*step) & 31. The mask keeps
                    // overflowing or negative positions inside the table. Example: phase 1 with
                    // step -1 reaches slots 1, 0, 31, 30 and 29.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        {
                            // Only LO is used afterwards. The step is always 1 or -1 and A3 is at
                            // most 4, so the product fits easily.
                            uint _ta = (uint)c.A3, _tb = (uint)c.V0; long _r = (long)((int)_ta) * (long)((int)_tb); c.LO = (uint)_r; c.HI = (uint)(_r >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, _ta, _tb, true);
                        }
                        c.V0 = (uint)mem.ReadU32(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                        c.S4 = c.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(20, c.S4, c.LO);
                        { uint _ta = (uint)c.V0, _tb = (uint)c.S4; c.V0 = unchecked(c.V0 + c.S4); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, _ta, _tb); }
                        { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 & 31u); if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, _t); }
                        { uint _ta = (uint)c.T2, _tb = (uint)c.V0; c.V1 = unchecked(c.T2 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 10, 2, c.V1, _ta, _tb); }
                        // Reads the slot as a signed byte and writes A3 only if the slot holds
                        // less. Each slot therefore keeps the highest level any band gives it, and
                        // -1 always loses to level 0. Where the two bands overlap (possible with a
                        // nonzero flag) the larger level stays.
                        unchecked { c.V0 = (uint)(sbyte)mem.ReadU8(c.V1); }
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        { uint _ta = (uint)c.V0, _tb = (uint)c.A3; c.V0 = ((int)_ta < (int)_tb) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 7, c.V0, _ta, _tb); }
                        if (c.V0 != 0u) {
                            mem.WriteU8(c.V1, (byte)c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A3);
                        }
                        { uint _t = (uint)c.A3; c.A3 = unchecked(c.A3 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, _t); }
                        // Five levels per band: 0 at the band's start, rising to 4 furthest along
                        // its step.
                        c.V0 = ((int)c.A3 < 5) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 5, c.V0, c.A3);
                    } while (c.V0 != 0u);
                    { uint _t = (uint)c.T1; c.T1 = unchecked(c.T1 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 9, unchecked((short)4), c.T1, _t); }
                    { uint _t = (uint)c.T0; c.T0 = unchecked(c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, _t); }
                    // Two passes, one for each band.
                    c.V0 = ((int)c.T0 < 2) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 2, c.V0, c.T0);
                    if (c.V0 == 0u) break;
                    { uint _t = (uint)c.A2; c.A2 = unchecked(c.A2 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, _t); }
                }
                { uint _t = (uint)c.A2; c.A2 = unchecked(c.A2 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)4), c.A2, _t); }
                { uint _t = (uint)c.S1; c.A0 = unchecked(c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 17, unchecked((short)6), c.A0, _t); }
                // Calls ChangeTPage__FPUsi with S1+6 and 1, then func_800E2538 with 8, before the
                // matrix is converted.
                c.A1 = unchecked(0u + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148293204u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                ChangeTPage__FPUsi(c, m);
                c.A0 = unchecked(0u + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2148293212u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_800E2538(c, m);
                // Fills nine 16-bit entries at S0+20..36. S0+20, 22 and 24 come from words 0, 12
                // and 24; S0+26, 28 and 30 from words 4, 16 and 28; S0+32, 34 and 36 from words 8,
                // 20 and 32. This transposes a matrix stored three words per row. Each value is
                // shifted arithmetically right by 4, so 65536 becomes 4096.
                c.V0 = (uint)mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                c.V1 = (uint)mem.ReadU32(c.S2 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 12u, c.V1);
                c.A0 = (uint)mem.ReadU32(c.S2 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 24u, c.A0);
                { uint _t = (uint)c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t); }
                { uint _t = (uint)c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _t); }
                { uint _t = (uint)c.A0; c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, _t); }
                // The ushort cast keeps only the low 16 bits, so a shifted value outside the
                // 16-bit range is cut off rather than clamped.
                mem.WriteU16(c.S0 + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                mem.WriteU16(c.S0 + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 22u, c.V1);
                mem.WriteU16(c.S0 + 24u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 24u, c.A0);
                c.V0 = (uint)mem.ReadU32(c.S2 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 4u, c.V0);
                c.V1 = (uint)mem.ReadU32(c.S2 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 16u, c.V1);
                c.A0 = (uint)mem.ReadU32(c.S2 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 28u, c.A0);
                { uint _t = (uint)c.V0; c.V0 = (uint)((int)c.V0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 4, c.V0, _t); }
                { uint _t = (uint)c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _t); }
                { uint _t = (uint)c.A0; c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, _t); }
                mem.WriteU16(c.S0 + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26u, c.V0);
                mem.WriteU16(c.S0 + 28u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 28u, c.V1);
                mem.WriteU16(c.S0 + 30u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 30u, c.A0);
                c.V1 = (uint)mem.ReadU32(c.S2 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 8u, c.V1);
                c.A0 = (uint)mem.ReadU32(c.S2 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 20u, c.A0);
                c.A1 = (uint)mem.ReadU32(c.S2 + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 32u, c.A1);
                { uint _ta = 0u, _tb = (uint)c.V0; c.V0 = unchecked(0u - c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _ta, _tb); }
                // The middle output row at S0+26, 28 and 30 is negated in place. V0 still holds
                // the value just written to S0+26; the other two are re-read, negated and written
                // back. Example: 100 is stored as -100, which is 65436 as a halfword.
                mem.WriteU16(c.S0 + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 26u, c.V0);
                c.V0 = (uint)mem.ReadU16(c.S0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 28u, c.V0);
                { uint _t = (uint)c.V1; c.V1 = (uint)((int)c.V1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 4, c.V1, _t); }
                { uint _t = (uint)c.A0; c.A0 = (uint)((int)c.A0 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 4, c.A0, _t); }
                { uint _t = (uint)c.A1; c.A1 = (uint)((int)c.A1 >> 4); if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 4, c.A1, _t); }
                // These writes are interleaved with the negation steps. The final values are row
                // three at S0+32..36 and the negated row two at S0+26..30.
                mem.WriteU16(c.S0 + 32u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 32u, c.V1);
                c.V1 = (uint)mem.ReadU16(c.S0 + 30u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 30u, c.V1);
                { uint _ta = 0u, _tb = (uint)c.V0; c.V0 = unchecked(0u - c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _ta, _tb); }
                mem.WriteU16(c.S0 + 34u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 34u, c.A0);
                mem.WriteU16(c.S0 + 36u, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 36u, c.A1);
                mem.WriteU16(c.S0 + 28u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 28u, c.V0);
                { uint _ta = 0u, _tb = (uint)c.V1; c.V1 = unchecked(0u - c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _ta, _tb); }
                mem.WriteU16(c.S0 + 30u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 30u, c.V1);
                // Each of the three coordinate words at S3 is shifted arithmetically right by the
                // count read from 2148794368 - 4484, of which only the low 5 bits are used. The
                // second word is also negated, matching the negated matrix row. Example: 8192 with
                // a shift of 4 becomes 512.
                c.V0 = (uint)mem.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                c.V1 = 2148794368u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V1 = (uint)mem.ReadU32(c.V1 - 4484u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 - 4484u, c.V1);
                { uint _ts = (uint)c.V1, _t = (uint)c.V0; c.V0 = (uint)((int)_t >> ((int)_ts & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_ts & 31, c.V0, _t); }
                // The translation is kept as full 32-bit words at S0+40, 44 and 48, unlike the
                // 16-bit matrix entries.
                mem.WriteU32(c.S0 + 40u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 40u, c.V0);
                c.V0 = (uint)mem.ReadU32(c.S3 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 4u, c.V0);
                { uint _ts = (uint)c.V1, _t = (uint)c.V0; c.V0 = (uint)((int)_t >> ((int)_ts & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_ts & 31, c.V0, _t); }
                { uint _ta = 0u, _tb = (uint)c.V0; c.V0 = unchecked(0u - c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _ta, _tb); }
                mem.WriteU32(c.S0 + 44u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 44u, c.V0);
                c.V0 = (uint)mem.ReadU32(c.S3 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 8u, c.V0);
                { uint _ts = (uint)c.V1, _t = (uint)c.V0; c.V0 = (uint)((int)_t >> ((int)_ts & 31)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, (int)_ts & 31, c.V0, _t); }
                mem.WriteU32(c.S0 + 48u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 48u, c.V0);
                c.RA = 2148293416u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Called after the rotation and translation are written to the cache block and
                // before they are loaded into the GTE.
                TrsProj_ResetTransPrecision__Fv(c, m);
                { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)20), c.V0, _t); }
                // Loads eight words starting at S0+20 into GTE control registers 0..7. The first
                // five carry the nine 16-bit rotation entries; the upper half of the fifth comes
                // from S0+38, which is not written here. Registers 5..7 receive the translation
                // from S0+40, 44 and 48. Every RTPS and RTPT below uses this transform.
                c.T4 = (uint)mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0, c.T4);
                c.T5 = (uint)mem.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 4u, c.T5);
                RecompOne.Runtime.Gte.WriteControl(0, c.T4);
                RecompOne.Runtime.Gte.WriteControl(1, c.T5);
                c.T4 = (uint)mem.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8u, c.T4);
                c.T5 = (uint)mem.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12u, c.T5);
                c.T6 = (uint)mem.ReadU32(c.V0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 16u, c.T6);
                RecompOne.Runtime.Gte.WriteControl(2, c.T4);
                RecompOne.Runtime.Gte.WriteControl(3, c.T5);
                RecompOne.Runtime.Gte.WriteControl(4, c.T6);
                c.T4 = (uint)mem.ReadU32(c.V0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 20u, c.T4);
                c.T5 = (uint)mem.ReadU32(c.V0 + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 24u, c.T5);
                RecompOne.Runtime.Gte.WriteControl(5, c.T4);
                c.T6 = (uint)mem.ReadU32(c.V0 + 28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V0 + 28u, c.T6);
                RecompOne.Runtime.Gte.WriteControl(6, c.T5);
                RecompOne.Runtime.Gte.WriteControl(7, c.T6);
                // Loop state: T0 is the segment number 0..31 and T9 is the band table. T4 =
                // 16711680 | 65535 keeps a word's low 24 bits and S2 = 4278190080 keeps its top 8
                // bits, for list linking. T7 and T6 point at scratch slots S0+180 and S0+976. T8
                // is a table of 6-byte vertices (three halfwords) at 2147811328 + 6172, and S3 =
                // T8 + 6.
                c.T0 = unchecked(0u + 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 0, c.T0);
                { uint _t = (uint)c.SP; c.T9 = unchecked(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(25, 29, unchecked((short)16), c.T9, _t); }
                c.T4 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(12, c.T4);
                { uint _t = (uint)c.T4; c.T4 = unchecked(c.T4 | 65535u); if (Pgxp.CpuTracking) PgxpCpu.Ori(12, 12, 65535, c.T4, _t); }
                c.S2 = 4278190080u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
                { uint _t = (uint)c.S0; c.T7 = unchecked(c.S0 + 180u); if (Pgxp.CpuTracking) PgxpCpu.Addi(15, 16, unchecked((short)180), c.T7, _t); }
                { uint _t = (uint)c.S0; c.T6 = unchecked(c.S0 + 976u); if (Pgxp.CpuTracking) PgxpCpu.Addi(14, 16, unchecked((short)976), c.T6, _t); }
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                { uint _t = (uint)c.V0; c.T8 = unchecked(c.V0 + 6172u); if (Pgxp.CpuTracking) PgxpCpu.Addi(24, 2, unchecked((short)6172), c.T8, _t); }
                { uint _t = (uint)c.T8; c.S3 = unchecked(c.T8 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 24, unchecked((short)6), c.S3, _t); }
                // T3 and T2 walk vertices 2*T0+1 and 2*T0 in steps of 12 bytes, which is two
                // vertices per segment.
                c.T3 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(11, 19, c.T3);
                c.T2 = c.T8;
                if (Pgxp.CpuTracking) PgxpCpu.Move(10, 24, c.T2);
                // S0+60 is zeroed here, so every primitive links into the list word at S0[0]
                // itself.
                mem.WriteU32(c.S0 + 60u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 60u, 0u);
                while (true) {
                    Interrupts.Poll(c, m);
                    // Stops after segment 31. Both exits of this loop go straight to the register
                    // restore.
                    c.V0 = ((int)c.T0 < 32) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 32, c.V0, c.T0);
                    if (c.V0 == 0u) {
                        { uint _t = (uint)c.T0; c.V0 = unchecked(c.T0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, _t); }
                        break;
                    }
                    { uint _t = (uint)c.T0; c.V0 = unchecked(c.T0 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, _t); }
                    { uint _t = (uint)c.V0; c.A1 = unchecked(c.V0 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)2), c.A1, _t); }
                    c.V0 = unchecked(0u + 64u);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A1 = 2*T0 + 2 is the even vertex of the next segment, wrapped to 0 at 64 so
                    // the strip closes. Example: segment 31 pairs vertices 62 and 63 with vertices
                    // 0 and 1.
                    if (c.A1 == c.V0) {
                        c.A1 = unchecked(0u + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    }
                    // Stops for good, before this segment is built, once the primitive cursor at
                    // S0+4 is no longer below the limit at S0+8 (unsigned compare). The check runs
                    // once per segment, before up to two 40-byte primitives are written.
                    c.V0 = (uint)mem.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                    c.V1 = (uint)mem.ReadU32(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
                    { uint _ta = (uint)c.V0, _tb = (uint)c.V1; c.V0 = (_ta < _tb) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _ta, _tb); }
                    if (c.V0 == 0u) {
                        c.A3 = unchecked(0u + 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        break;
                    }
                    c.A3 = unchecked(0u + 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                    // Copies the segment's corners into 8-byte slots for the GTE: vertex 2k to
                    // S0+172, vertex A1 to S0+180, vertex 2k+1 to S0+188 and vertex A1+1 to
                    // S0+976. Only the x, y and z halfwords are written, so each slot's fourth
                    // halfword keeps whatever it already held.
                    c.V0 = (uint)mem.ReadU16(c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T2, c.V0);
                    c.V1 = (uint)mem.ReadU16(c.T2 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 + 2u, c.V1);
                    c.A0 = (uint)mem.ReadU16(c.T2 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T2 + 4u, c.A0);
                    // In between, V1 becomes A1*6, computed as (2*A1 + A1)*2, the byte offset of
                    // vertex A1 in the table. Adding T8 gives vertex A1, and adding S3 gives
                    // vertex A1+1.
                    mem.WriteU16(c.S0 + 174u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 174u, c.V1);
                    { uint _t = (uint)c.A1; c.V1 = unchecked(c.A1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 1, c.V1, _t); }
                    { uint _ta = (uint)c.V1, _tb = (uint)c.A1; c.V1 = unchecked(c.V1 + c.A1); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _ta, _tb); }
                    { uint _t = (uint)c.V1; c.V1 = unchecked(c.V1 << 1); if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, _t); }
                    mem.WriteU16(c.S0 + 172u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 172u, c.V0);
                    { uint _ta = (uint)c.V1, _tb = (uint)c.T8; c.V0 = unchecked(c.V1 + c.T8); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 24, c.V0, _ta, _tb); }
                    mem.WriteU16(c.S0 + 176u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 176u, c.A0);
                    c.A0 = (uint)mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
                    c.A1 = (uint)mem.ReadU16(c.V0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 2u, c.A1);
                    c.V0 = (uint)mem.ReadU16(c.V0 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 4u, c.V0);
                    { uint _ta = (uint)c.T9, _tb = (uint)c.T0; c.T1 = unchecked(c.T9 + c.T0); if (Pgxp.CpuTracking) PgxpCpu.Add(9, 25, 8, c.T1, _ta, _tb); }
                    mem.WriteU16(c.S0 + 180u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 180u, c.A0);
                    mem.WriteU16(c.S0 + 182u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 182u, c.A1);
                    mem.WriteU16(c.S0 + 184u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 184u, c.V0);
                    // Vertex 2k+1 is read through T3, which runs 6 bytes ahead of T2.
                    c.V0 = (uint)mem.ReadU16(c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T3, c.V0);
                    c.A0 = (uint)mem.ReadU16(c.T3 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.T3 + 2u, c.A0);
                    c.A1 = (uint)mem.ReadU16(c.T3 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.T3 + 4u, c.A1);
                    { uint _ta = (uint)c.V1, _tb = (uint)c.S3; c.V1 = unchecked(c.V1 + c.S3); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, _ta, _tb); }
                    mem.WriteU16(c.S0 + 188u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 188u, c.V0);
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.S0 + 190u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 190u, c.A0);
                    mem.WriteU16(c.S0 + 192u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 192u, c.A1);
                    c.A0 = (uint)mem.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V1, c.A0);
                    c.A1 = (uint)mem.ReadU16(c.V1 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V1 + 2u, c.A1);
                    c.V1 = (uint)mem.ReadU16(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V1 + 4u, c.V1);
                    { uint _t = (uint)c.V0; c.T5 = unchecked(c.V0 + 1956u); if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, unchecked((short)1956), c.T5, _t); }
                    // T5 has just been set to 2148663296 + 1956, the base of a table of words
                    // indexed by band level for the second primitive. T1, set a little earlier, is
                    // this segment's byte in the band table.
                    mem.WriteU16(c.S0 + 976u, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 976u, c.A0);
                    mem.WriteU16(c.S0 + 978u, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 978u, c.A1);
                    mem.WriteU16(c.S0 + 980u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 980u, c.V1);
                    // Builds up to two primitives with the same four corners. A3 = 0 is always
                    // built; A3 = 1 is built only when this segment's band slot is 0 or more, that
                    // is, inside a band.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ((int)c.A3 < 2) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, 2, c.V0, c.A3);
                        if (c.V0 == 0u) break;
                        if (c.A3 == 0u) {
                            { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 172u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, _t); }
                        } else {
                            { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 172u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, _t); }
                            unchecked { c.V0 = (uint)(sbyte)mem.ReadU8(c.T1); }
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // A slot still at -1 skips the second primitive without reserving
                            // space or moving the cursor.
                            if ((int)c.V0 < 0) {
                                { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 172u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, _t); }
                                { uint _t = (uint)c.A3; c.A3 = unchecked(c.A3 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, _t); }
                                continue;
                            }
                            { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 172u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)172), c.V0, _t); }
                        }
                        { uint _d = mem.ReadU32(c.V0); RecompOne.Runtime.Gte.Write(0, _d); PgxpCpu.Lwc2(0, c.V0, _d); }
                        { uint _d = mem.ReadU32(c.V0 + 4u); RecompOne.Runtime.Gte.Write(1, _d); PgxpCpu.Lwc2(1, c.V0 + 4u, _d); }
                        // RTPS transforms the slot at S0+172 (vertex 2k). Its screen XY stays in
                        // GTE data register 14 until it is stored into the primitive.
                        RecompOne.Runtime.Gte.Rtps(12, false);
                        // Reserves 40 bytes at the cursor S0+4 for primitive A2 and advances the
                        // cursor by 40.
                        c.A2 = (uint)mem.ReadU32(c.S0 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 4u, c.A2);
                        { uint _t = (uint)c.A2; c.V0 = unchecked(c.A2 + 40u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)40), c.V0, _t); }
                        mem.WriteU32(c.S0 + 4u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                        c.V0 = (uint)mem.ReadU32(c.S0 + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
                        // Links A2 at the head of the list word at A0 = S0[0] + 4*S0[60]. A2's
                        // first word keeps its top byte and takes the list word's low 24 bits. The
                        // list word then keeps its top byte and takes A2's low 24 bits. Repeating
                        // this chains the primitives in the reverse of the order they were built.
                        c.A0 = (uint)mem.ReadU32(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
                        { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
                        { uint _ta = (uint)c.A0, _tb = (uint)c.V0; c.A0 = unchecked(c.A0 + c.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _ta, _tb); }
                        c.V0 = (uint)mem.ReadU32(c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                        c.V1 = (uint)mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                        { uint _ta = (uint)c.V0, _tb = (uint)c.S2; c.V0 = unchecked(c.V0 & c.S2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, _ta, _tb); }
                        { uint _ta = (uint)c.V1, _tb = (uint)c.T4; c.V1 = unchecked(c.V1 & c.T4); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 12, c.V1, _ta, _tb); }
                        { uint _ta = (uint)c.V0, _tb = (uint)c.V1; c.V0 = unchecked(c.V0 | c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _ta, _tb); }
                        mem.WriteU32(c.A2, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
                        c.V0 = (uint)mem.ReadU32(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                        { uint _ta = (uint)c.A2, _tb = (uint)c.T4; c.V1 = unchecked(c.A2 & c.T4); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 6, 12, c.V1, _ta, _tb); }
                        { uint _ta = (uint)c.V0, _tb = (uint)c.S2; c.V0 = unchecked(c.V0 & c.S2); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 18, c.V0, _ta, _tb); }
                        { uint _ta = (uint)c.V0, _tb = (uint)c.V1; c.V0 = unchecked(c.V0 | c.V1); if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, _ta, _tb); }
                        mem.WriteU32(c.A0, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0, c.V0);
                        { uint _t = (uint)c.A2; c.V0 = unchecked(c.A2 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)8), c.V0, _t); }
                        { uint _d = RecompOne.Runtime.Gte.Read(14); mem.WriteU32(c.V0, _d); PgxpCpu.Swc2(14, c.V0, _d); }
                        { uint _t = (uint)c.S0; c.V0 = unchecked(c.S0 + 188u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, unchecked((short)188), c.V0, _t); }
                        { uint _d = mem.ReadU32(c.T7); RecompOne.Runtime.Gte.Write(0, _d); PgxpCpu.Lwc2(0, c.T7, _d); }
                        { uint _d = mem.ReadU32(c.T7 + 4u); RecompOne.Runtime.Gte.Write(1, _d); PgxpCpu.Lwc2(1, c.T7 + 4u, _d); }
                        { uint _d = mem.ReadU32(c.T6); RecompOne.Runtime.Gte.Write(2, _d); PgxpCpu.Lwc2(2, c.T6, _d); }
                        { uint _d = mem.ReadU32(c.T6 + 4u); RecompOne.Runtime.Gte.Write(3, _d); PgxpCpu.Lwc2(3, c.T6 + 4u, _d); }
                        { uint _d = mem.ReadU32(c.V0); RecompOne.Runtime.Gte.Write(4, _d); PgxpCpu.Lwc2(4, c.V0, _d); }
                        { uint _d = mem.ReadU32(c.V0 + 4u); RecompOne.Runtime.Gte.Write(5, _d); PgxpCpu.Lwc2(5, c.V0 + 4u, _d); }
                        // Before this, A2+8 received vertex 2k's screen XY from register 14, which
                        // had to happen before RTPT replaced registers 12..14. RTPT transforms
                        // vertices A1, A1+1 and 2k+1 together, and SXY0, SXY1 and SXY2 go to
                        // A2+16, A2+32 and A2+24. The corner order in the primitive is therefore
                        // 2k, A1, 2k+1, A1+1.
                        RecompOne.Runtime.Gte.Rtpt(12, false);
                        { uint _t = (uint)c.A2; c.A0 = unchecked(c.A2 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, unchecked((short)16), c.A0, _t); }
                        { uint _t = (uint)c.A2; c.V1 = unchecked(c.A2 + 32u); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)32), c.V1, _t); }
                        { uint _t = (uint)c.A2; c.V0 = unchecked(c.A2 + 24u); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, unchecked((short)24), c.V0, _t); }
                        { uint _d = RecompOne.Runtime.Gte.Read(12); mem.WriteU32(c.A0, _d); PgxpCpu.Swc2(12, c.A0, _d); }
                        { uint _d = RecompOne.Runtime.Gte.Read(13); mem.WriteU32(c.V1, _d); PgxpCpu.Swc2(13, c.V1, _d); }
                        { uint _d = RecompOne.Runtime.Gte.Read(14); mem.WriteU32(c.V0, _d); PgxpCpu.Swc2(14, c.V0, _d); }
                        // Word 1 at A2+4 differs between the two primitives. The second takes the
                        // word at T5 + 4*level, where level (0..4) is this segment's band slot.
                        // The first takes the fixed value 3145728 | 2560.
                        if (c.A3 != 0u) {
                            c.V0 = 3145728u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            unchecked { c.V0 = (uint)(sbyte)mem.ReadU8(c.T1); }
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _t); }
                            { uint _ta = (uint)c.V0, _tb = (uint)c.T5; c.V0 = unchecked(c.V0 + c.T5); if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 13, c.V0, _ta, _tb); }
                            c.V0 = (uint)mem.ReadU32(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                        } else {
                            c.V0 = 3145728u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            { uint _t = (uint)c.V0; c.V0 = unchecked(c.V0 | 2560u); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2560, c.V0, _t); }
                        }
                        // Only the low 24 bits of this word survive, because its top byte is
                        // replaced next.
                        mem.WriteU32(c.A2 + 4u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 4u, c.V0);
                        // Sets the byte at A2+7 to 46 and the byte at A2+3 to 9. The 9 matches the
                        // 40-byte size: one link word plus nine more. The link step already wrote
                        // the low 24 bits of word 0, and they are left intact.
                        c.V0 = unchecked(0u + 46u);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.A2 + 7u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 7u, c.V0);
                        c.V0 = unchecked(0u + 9u);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8(c.A2 + 3u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2 + 3u, c.V0);
                        // Words 0..3 at S1 go to A2+12, 20, 28 and 36, the words that alternate
                        // with the screen XY words. They are the same for both primitives and
                        // every segment.
                        c.V0 = (uint)mem.ReadU32(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                        c.V1 = (uint)mem.ReadU32(c.S1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4u, c.V1);
                        c.A0 = (uint)mem.ReadU32(c.S1 + 8u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 8u, c.A0);
                        c.A1 = (uint)mem.ReadU32(c.S1 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 12u, c.A1);
                        mem.WriteU32(c.A2 + 12u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12u, c.V0);
                        mem.WriteU32(c.A2 + 20u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 20u, c.V1);
                        mem.WriteU32(c.A2 + 28u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 28u, c.A0);
                        mem.WriteU32(c.A2 + 36u, c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 36u, c.A1);
                        { uint _t = (uint)c.A3; c.A3 = unchecked(c.A3 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)1), c.A3, _t); }
                    }
                    { uint _t = (uint)c.T3; c.T3 = unchecked(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 11, unchecked((short)12), c.T3, _t); }
                    { uint _t = (uint)c.T2; c.T2 = unchecked(c.T2 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 10, unchecked((short)12), c.T2, _t); }
                    { uint _t = (uint)c.T0; c.T0 = unchecked(c.T0 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)1), c.T0, _t); }
                }
            }
            // Common exit for the disabled case, the end of the 32 segments and a full buffer.
            // Restores RA and S0-S4 from the slots saved at entry and releases the 88-byte frame.
            c.RA = (uint)mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S4 = (uint)mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = (uint)mem.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = (uint)mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = (uint)mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = (uint)mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            { uint _t = (uint)c.SP; c.SP = unchecked(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)88), c.SP, _t); }
        }
    }
}
