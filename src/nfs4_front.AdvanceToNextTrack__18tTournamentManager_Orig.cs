/*
 * Advances the progress counter of the tTournamentManager object whose address arrives in A0,
 * working on MIPS-style registers in CpuContext and on guest memory through PSMemory. It finds a
 * record through the table whose address is at +0x18. If the counter at +0xC has already reached
 * that record's count (byte +1), it returns -1 in V0. Otherwise it clears per-track fields, runs
 * the finish helpers, bumps the counter and, once the count is reached, copies flag-gated values
 * from the record, may grant car-related rewards and leaves the new counter in V0. S0–S4 and RA
 * are saved in a 40-byte frame and restored before returning, and each guest step can be repeated
 * on the Pgxp tracking state.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static Recompiled.PgxpRegNumbers;

namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Takes the object address in A0 and returns V0 as 0xFFFFFFFF (-1) when nothing was advanced,
    /// otherwise the word at +0xC after the increment. A1–A3 and V1 are left holding whatever the
    /// last step wrote, and every callee receives the shared CpuContext and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AdvanceToNextTrack__18tTournamentManager_Orig(CpuContext c, IMemory m)
    {
        // The direct cast means a memory object that is not a PSMemory throws InvalidCastException
        // before any register or memory is touched.
        var p = (PSMemory)m;

        // Reserves a 40-byte frame. S0–S4 go to SP+0x10..0x20 and RA to SP+0x24, and the epilogue
        // reads them back from the same offsets. SP must not change in between, or the restores
        // would read the wrong slots.
        c.SP -= 0x28;
        // When Pgxp.CpuTracking is on, each PgxpCpu call repeats the step just done on the
        // tracking state, using PGXP register numbers and the new value. The pre_ locals hold
        // inputs captured before the line overwrote them, which matters when the destination is
        // also a source, as in V0 = V0 + V1.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_29, PGXP_REG_29, -40, c.SP, c.SP + 40);
        // sw $s1, 0x14($sp)
        p.WriteU32(c.SP + 0x14, (uint)(int)c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_17, c.SP + 0x14, (uint)(int)c.S1);
        // S1 keeps the object address for the whole body. A0 is reused as an argument for every
        // call, so every field offset below is taken from S1.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_17, PGXP_REG_4, c.S1);
        // sw $ra, 0x24($sp)
        p.WriteU32(c.SP + 0x24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_31, c.SP + 0x24, c.RA);
        // sw $s4, 0x20($sp)
        p.WriteU32(c.SP + 0x20, (uint)(int)c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_20, c.SP + 0x20, (uint)(int)c.S4);
        // sw $s3, 0x1C($sp)
        p.WriteU32(c.SP + 0x1C, (uint)(int)c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_19, c.SP + 0x1C, (uint)(int)c.S3);
        // sw $s2, 0x18($sp)
        p.WriteU32(c.SP + 0x18, (uint)(int)c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_18, c.SP + 0x18, (uint)(int)c.S2);
        // sw $s0, 0x10($sp)
        p.WriteU32(c.SP + 0x10, (uint)(int)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_16, c.SP + 0x10, (uint)(int)c.S0);
        // lw $v1, 4($s1)
        c.V1 = p.ReadU32(c.S1 + 0x4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0x4, c.V1);
        // lw $a0, 0x18($s1)
        c.A0 = p.ReadU32(c.S1 + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_4, c.S1 + 0x18, c.A0);
        // V1 holds the index word at +4 and A0 holds the table address from +0x18. The next steps
        // form index*2+index = index*3, then shift left by 2, giving a 12-byte stride. For
        // example, index 2 gives offset 24.
        var pre_132_378 = c.V1;
        c.V0 = (uint)(int)(c.V1 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_3, 1, c.V0, pre_132_378);
        var pre_133_378 = c.V0;
        var pre_134_378 = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_133_378, pre_134_378);
        var pre_135_378 = c.V0;
        c.V0 = (uint)(int)(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_135_378);
        var pre_136_378 = c.A0;
        var pre_137_378 = c.V0;
        c.V0 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_4, PGXP_REG_2, c.V0, pre_136_378, pre_137_378);
        // lbu $v1, 2($v0)
        c.V1 = p.ReadU8(c.V0 + 0x2);
        // V1 is now the byte at +2 of that 12-byte entry. Byte loads drop the register's tracked
        // value through Invalidate rather than recording a load.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_3);
        // lw $v0, 8($s1)
        c.V0 = p.ReadU32(c.S1 + 0x8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0x8, c.V0);
        // Adds the word at +8 to the entry's start byte to form a record index.
        var pre_138_378 = c.V1;
        var pre_139_378 = c.V0;
        c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_3, PGXP_REG_3, PGXP_REG_2, c.V1, pre_138_378, pre_139_378);
        // The record index is scaled to index*4+index = index*5, then shifted left by 2, giving a
        // 20-byte stride, and 36 is added. For example, start byte 3 plus word 1 gives index 4, so
        // the offset is 4*20+36 = 116 past the table address.
        var pre_140_378 = c.V1;
        c.V0 = (uint)(int)(c.V1 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_3, 2, c.V0, pre_140_378);
        var pre_141_378 = c.V0;
        var pre_142_378 = c.V1;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_141_378, pre_142_378);
        var pre_143_378 = c.V0;
        c.V0 = (uint)(int)(c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_143_378);
        var pre_144_378 = c.V0;
        c.V0 = c.V0 + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, 36, c.V0, pre_144_378);
        var pre_145_378 = c.A0;
        var pre_146_378 = c.V0;
        // S2 holds the selected record's address for the rest of the routine. Later steps read its
        // count at +1, flags at +0xA and value bytes at +7, +8, +9, +0xE, +0xF, +0x10, +0x43,
        // +0x44 and +0.
        c.S2 = c.A0 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_18, PGXP_REG_4, PGXP_REG_2, c.S2, pre_145_378, pre_146_378);
        // lbu $v0, 1($s2)
        c.V0 = p.ReadU8(c.S2 + 0x1);
        // V0 is the record's count (0..255) and V1 is the counter word at +0xC.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
        // lw $v1, 0xC($s1)
        c.V1 = p.ReadU32(c.S1 + 0xC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0xC, c.V1);
        // Computes a signed (count-1) < counter test, so the advance runs only while counter <=
        // count-1. With count 4, counter 3 proceeds (3<3 is false), but counter 4 gives 3<4 and
        // skips. A negative counter also proceeds.
        var pre_147_378 = c.V0;
        c.V0 = c.V0 + 0xFFFFFFFF;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, -1, c.V0, pre_147_378);
        var pre_148_378 = c.V0;
        var pre_149_378 = c.V1;
        c.V0 = (int)pre_148_378 < (int)pre_149_378 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_148_378, pre_149_378);
        // The early-out path only sets V0 to -1 and falls through to the epilogue, so no field of
        // the object changes.
        if (c.V0 != 0)
        {
            // addiu $v0, $zero, -1
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_2, c.V0);
        }
        else
        {
            // addiu $v0, $zero, -1
            c.V0 = 0xFFFFFFFF;
            // This -1 does not survive, because V0 is reloaded from +0xC before returning.
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_2, c.V0);
            // move $a0, $s1
            c.A0 = c.S1;
            // A0 = S1 passes the object to UpdateTrackFinishMoney. Before the call, the words at
            // +0x240, +0x244 and +0x25C and the halfword at +0x248 are zeroed. Later steps add to
            // +0x244, OR bits into +0x248 and set +0x25C to 1, so this zeroing is their starting
            // point for this call.
            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_17, c.A0);
            // sw $zero, 0x240($s1)
            p.WriteU32(c.S1 + 0x240, 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x240, 0x0);
            // sw $zero, 0x244($s1)
            p.WriteU32(c.S1 + 0x244, 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x244, 0x0);
            // sh $zero, 0x248($s1)
            p.WriteU16(c.S1 + 0x248, 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_0, c.S1 + 0x248, 0x0);
            // sw $zero, 0x25C($s1)
            p.WriteU32(c.S1 + 0x25C, 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x25C, 0x0);
            // RA is set to the address after the call site, so the callee sees the link value it
            // expects. Control itself comes back here through the ordinary C# return.
            c.RA = 0x80033218;
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
            UpdateTrackFinishMoney__18tTournamentManager(c, m);
            // move $a0, $s1
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_17, c.A0);
            // jal 0x80032F80
            c.RA = 0x80033220;
            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
            // func_80032F80 is called with the object in A0, right after UpdateTrackFinishMoney.
            func_80032F80(c, m);
            // lbu $v0, 1($s2)
            c.V0 = p.ReadU8(c.S2 + 0x1);
            // The count and counter are read again from memory rather than reused from registers.
            // This way the test that follows sees any change the two calls made.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
            // lw $v1, 0xC($s1)
            c.V1 = p.ReadU32(c.S1 + 0xC);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0xC, c.V1);
            // V0 becomes count-1 for an equality test against the counter as it stands before the
            // increment.
            var pre_150_7332 = c.V0;
            c.V0 = c.V0 + 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, -1, c.V0, pre_150_7332);
            // The last-entry case: with count 4 and counter 3, UpdateTournFinishMoney and then
            // CalcTierFinishPrize run, both with the object in A0. Their order is kept as written.
            if (c.V1 == c.V0)
            {
                // move $a0, $s1
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_17, c.A0);
                c.RA = 0x8003323C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                UpdateTournFinishMoney__18tTournamentManager(c, m);
                // move $a0, $s1
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_17, c.A0);
                c.RA = 0x80033244;
                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                CalcTierFinishPrize__18tTournamentManager(c, m);
            }
            // lw $v0, 0xC($s1)
            c.V0 = p.ReadU32(c.S1 + 0xC);
            // Increments the word at +0xC in memory, reading it fresh after the calls. The new
            // value is also left in V0 for the compare below.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0xC, c.V0);
            var pre_151_7332 = c.V0;
            c.V0 = c.V0 + 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, 1, c.V0, pre_151_7332);
            // sw $v0, 0xC($s1)
            p.WriteU32(c.S1 + 0xC, (uint)(int)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0xC, c.V0);
            // lbu $v1, 1($s2)
            c.V1 = p.ReadU8(c.S2 + 0x1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_3);
            // A signed test of new counter < count. While it holds, the routine goes straight to
            // the epilogue. When the counter has reached the count, for example 4 of 4, the
            // completion steps below run.
            var pre_152_7332 = c.V0;
            var pre_153_7332 = c.V1;
            c.V0 = (int)pre_152_7332 < (int)pre_153_7332 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_152_7332, pre_153_7332);
            // Completion path. It first reads the byte at +0x126 and zeroes the word at +0x260,
            // which the car step may later set to 1.
            if (c.V0 == 0)
            {
                // lbu $v0, 0x126($s1)
                c.V0 = p.ReadU8(c.S1 + 0x126);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                // sw $zero, 0x260($s1)
                p.WriteU32(c.S1 + 0x260, 0x0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x260, 0x0);
                var pre_154_7332 = c.V0;
                // An unsigned compare of the +0x126 byte against 4. Since the value is a byte
                // (0..255), values 0–3 take the copy branch and 4–255 only clear +0x27C.
                c.V0 = c.V0 < 4u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PGXP_REG_2, PGXP_REG_2, 4, c.V0, pre_154_7332);
                if (c.V0 == 0)
                {
                    // sw $zero, 0x27C($s1)
                    p.WriteU32(c.S1 + 0x27C, 0x0);
                    // For +0x126 of 4 or more, only +0x27C is zeroed; the four flag-gated copies
                    // and the clear of +0x270 are skipped.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x27C, 0x0);
                }
                else
                {
                    // sw $zero, 0x27C($s1)
                    p.WriteU32(c.S1 + 0x27C, 0x0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x27C, 0x0);
                    // lhu $v0, 0xA($s2)
                    c.V0 = p.ReadU16(c.S2 + 0xA);
                    // The halfword at S2+0xA is a bit set. Each of bits 1, 2, 4 and 8 is tested on
                    // its own fresh read, so any mix of them can apply.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S2 + 0xA, c.V0);
                    var pre_155_7332 = c.V0;
                    c.V0 = (uint)((ushort)c.V0 & 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PGXP_REG_2, PGXP_REG_2, 0x1, c.V0, pre_155_7332);
                    if (c.V0 != 0)
                    {
                        // lhu $v0, 0x248($s1)
                        c.V0 = p.ReadU16(c.S1 + 0x248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        var pre_156_7332 = c.V0;
                        // ORs bit 1 into the halfword at +0x248, which was zeroed earlier in this
                        // call, so only bits added by the helpers or by these blocks are present.
                        c.V0 = (uint)((ushort)c.V0 | 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x1, c.V0, pre_156_7332);
                        // sh $v0, 0x248($s1)
                        p.WriteU16(c.S1 + 0x248, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        // lbu $v0, 0xE($s2)
                        c.V0 = p.ReadU8(c.S2 + 0xE);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // sb $v0, 0x24A($s1)
                        p.WriteU8(c.S1 + 0x24A, (byte)c.V0);
                        // The value for bit 1 comes from byte S2+0xE and is stored as a single
                        // byte at +0x24A. The other flag values are stored as full words.
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x24A, (uint)c.V0);
                    }
                    // lhu $v0, 0xA($s2)
                    c.V0 = p.ReadU16(c.S2 + 0xA);
                    // Bit 2 copies byte S2+0xF, zero-extended, into the word at +0x24C.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S2 + 0xA, c.V0);
                    var pre_157_7332 = c.V0;
                    c.V0 = (uint)((ushort)c.V0 & 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PGXP_REG_2, PGXP_REG_2, 0x2, c.V0, pre_157_7332);
                    if (c.V0 != 0)
                    {
                        // lhu $v0, 0x248($s1)
                        c.V0 = p.ReadU16(c.S1 + 0x248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        var pre_158_7332 = c.V0;
                        c.V0 = (uint)((ushort)c.V0 | 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x2, c.V0, pre_158_7332);
                        // sh $v0, 0x248($s1)
                        p.WriteU16(c.S1 + 0x248, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        // lbu $v0, 0xF($s2)
                        c.V0 = p.ReadU8(c.S2 + 0xF);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // sw $v0, 0x24C($s1)
                        p.WriteU32(c.S1 + 0x24C, (uint)(int)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x24C, c.V0);
                    }
                    // lhu $v0, 0xA($s2)
                    c.V0 = p.ReadU16(c.S2 + 0xA);
                    // Bit 4 copies byte S2+0x10 into the word at +0x250.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S2 + 0xA, c.V0);
                    var pre_159_7332 = c.V0;
                    c.V0 = (uint)((ushort)c.V0 & 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PGXP_REG_2, PGXP_REG_2, 0x4, c.V0, pre_159_7332);
                    if (c.V0 != 0)
                    {
                        // lhu $v0, 0x248($s1)
                        c.V0 = p.ReadU16(c.S1 + 0x248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        var pre_160_7332 = c.V0;
                        c.V0 = (uint)((ushort)c.V0 | 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x4, c.V0, pre_160_7332);
                        // sh $v0, 0x248($s1)
                        p.WriteU16(c.S1 + 0x248, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        // lbu $v0, 0x10($s2)
                        c.V0 = p.ReadU8(c.S2 + 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // sw $v0, 0x250($s1)
                        p.WriteU32(c.S1 + 0x250, (uint)(int)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x250, c.V0);
                    }
                    // lhu $v0, 0xA($s2)
                    c.V0 = p.ReadU16(c.S2 + 0xA);
                    // Bit 8 copies byte S2+0x43 into the word at +0x254. The source offset lies
                    // past the 20-byte stride used to find S2.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S2 + 0xA, c.V0);
                    var pre_161_7332 = c.V0;
                    c.V0 = (uint)((ushort)c.V0 & 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PGXP_REG_2, PGXP_REG_2, 0x8, c.V0, pre_161_7332);
                    if (c.V0 != 0)
                    {
                        // lhu $v0, 0x248($s1)
                        c.V0 = p.ReadU16(c.S1 + 0x248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        var pre_162_7332 = c.V0;
                        c.V0 = (uint)((ushort)c.V0 | 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x8, c.V0, pre_162_7332);
                        // sh $v0, 0x248($s1)
                        p.WriteU16(c.S1 + 0x248, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        // lbu $v0, 0x43($s2)
                        c.V0 = p.ReadU8(c.S2 + 0x43);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // sw $v0, 0x254($s1)
                        p.WriteU32(c.S1 + 0x254, (uint)(int)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x254, c.V0);
                    }
                    // sw $zero, 0x270($s1)
                    p.WriteU32(c.S1 + 0x270, 0x0);
                    // Zeroes +0x270, which is later set to 1 only on the path after the cheat
                    // check.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x270, 0x0);
                }
                // lbu $v0, 0x126($s1)
                c.V0 = p.ReadU8(c.S1 + 0x126);
                // The +0x126 byte is read again and tested unsigned against 2. Only values 0 and 1
                // run the car and flag-slot steps; otherwise the routine moves on to load the
                // return value.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                var pre_163_7332 = c.V0;
                c.V0 = c.V0 < 2u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_163_7332);
                if (c.V0 != 0)
                {
                    // lbu $v0, 7($s2)
                    c.V0 = p.ReadU8(c.S2 + 0x7);
                    // A nonzero byte at S2+7 enables the lookup block. A zero byte skips straight
                    // to the bit 0x10 test.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                    if (c.V0 == 0)
                    {
                        // lui $s0, 0x8011
                        c.S0 = 0x80110000;
                        // On this path S0 only gets its upper half, and S0 is overwritten before
                        // being read again.
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(PGXP_REG_16, c.S0);
                    }
                    else
                    {
                        // lui $s0, 0x8011
                        c.S0 = 0x80110000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(PGXP_REG_16, c.S0);
                        // addiu $s0, $s0, 0x552C
                        var pre_164_7332 = c.S0;
                        // S0 becomes the fixed address 0x80110000+0x552C = 0x8011552C. It is kept
                        // in S0 because A0 is reloaded with it for two calls.
                        c.S0 = c.S0 + 0x552C;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_16, PGXP_REG_16, 21804, c.S0, pre_164_7332);
                        // lbu $a1, 8($s2)
                        c.A1 = p.ReadU8(c.S2 + 0x8);
                        // A1 is the byte at S2+8, the second argument to func_80016374.
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_5);
                        // move $a0, $s0
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_16, c.A0);
                        c.RA = 0x80033374;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                        // The V0 returned by func_80016374 is used below as an address: S3 points
                        // at a block whose byte +4 and word +0x20 are read.
                        func_80016374(c, m);
                        // addiu $s4, $zero, 1
                        c.S4 = 0x1;
                        // S4 = 1 serves as the constant stored into +0x25C now and into +0x260
                        // later.
                        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_20, c.S4);
                        // sw $s4, 0x25C($s1)
                        p.WriteU32(c.S1 + 0x25C, (uint)(int)c.S4);
                        // Setting +0x25C to 1 makes the later reward count in S0 one higher.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_20, c.S1 + 0x25C, c.S4);
                        // lbu $v1, 8($s2)
                        c.V1 = p.ReadU8(c.S2 + 0x8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_3);
                        // move $s3, $v0
                        c.S3 = c.V0;
                        // S3 saves the returned address across the call to func_8001747C, which
                        // would otherwise clobber V0.
                        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_19, PGXP_REG_2, c.S3);
                        // sw $v1, 0x268($s1)
                        p.WriteU32(c.S1 + 0x268, (uint)(int)c.V1);
                        // The S2+8 byte is read again and stored as a word at +0x268. The byte at
                        // S3+4 goes to +0x26C and the S2+9 byte to +0x26D as single bytes.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_3, c.S1 + 0x268, c.V1);
                        // lbu $v0, 4($s3)
                        c.V0 = p.ReadU8(c.S3 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // move $a0, $s0
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_16, c.A0);
                        // sb $v0, 0x26C($s1)
                        p.WriteU8(c.S1 + 0x26C, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x26C, (uint)c.V0);
                        // lbu $v0, 9($s2)
                        c.V0 = p.ReadU8(c.S2 + 0x9);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // move $a1, $zero
                        c.A1 = 0;
                        // func_8001747C is called with the 0x8011552C address in A0 and 0 in A1.
                        if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_5, PGXP_REG_0, c.A1);
                        // sb $v0, 0x26D($s1)
                        p.WriteU8(c.S1 + 0x26D, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 0x26D, (uint)c.V0);
                        c.RA = 0x800333A4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                        func_8001747C(c, m);
                        // sll $v0, $v0, 0x10
                        var pre_165_7332 = c.V0;
                        // The sll 16 / sra 16 pair keeps the low 16 bits of the result,
                        // sign-extended. For example, 0x0001FFFF becomes -1 and 0x00000028 stays
                        // 40.
                        c.V0 = (uint)(int)(c.V0 << 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_165_7332);
                        // sra $v0, $v0, 0x10
                        var pre_166_7332 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_166_7332);
                        var pre_167_7332 = c.V0;
                        // A signed test against 32. A result of 32 or more, for example 40, runs
                        // the reward block. A result of 31 or less, including negative values,
                        // skips it.
                        c.V0 = (int)c.V0 < 32 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(PGXP_REG_2, PGXP_REG_2, 32, c.V0, pre_167_7332);
                        if (c.V0 == 0)
                        {
                            // lw $v0, 0x244($s1)
                            c.V0 = p.ReadU32(c.S1 + 0x244);
                            // The word at +0x244 gets the word at S3+0x20 added. Because +0x244
                            // was zeroed at the start of this call, the sum starts from that
                            // addend plus any change the helpers made.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0x244, c.V0);
                            // sw $s4, 0x260($s1)
                            p.WriteU32(c.S1 + 0x260, (uint)(int)c.S4);
                            // +0x260 is set to 1 (from S4), recording that this reward block ran.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_20, c.S1 + 0x260, c.S4);
                            // lw $v1, 0x20($s3)
                            c.V1 = p.ReadU32(c.S3 + 0x20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S3 + 0x20, c.V1);
                            var pre_168_7332 = c.V0;
                            var pre_169_7332 = c.V1;
                            c.V0 = c.V0 + c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_168_7332, pre_169_7332);
                            // sw $v0, 0x244($s1)
                            p.WriteU32(c.S1 + 0x244, (uint)(int)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x244, c.V0);
                            // lw $v0, 0x20($s3)
                            c.V0 = p.ReadU32(c.S3 + 0x20);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S3 + 0x20, c.V0);
                            // sw $v0, 0x264($s1)
                            p.WriteU32(c.S1 + 0x264, (uint)(int)c.V0);
                            // The same S3+0x20 word is also kept on its own at +0x264.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x264, c.V0);
                        }
                    }
                    // lhu $v0, 0xA($s2)
                    c.V0 = p.ReadU16(c.S2 + 0xA);
                    // Bit 0x10 of S2+0xA is tested whether or not the S2+7 block ran. If set, it
                    // ORs 0x10 into +0x248 and copies byte S2+0x44 into the word at +0x258.
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S2 + 0xA, c.V0);
                    var pre_170_7332 = c.V0;
                    c.V0 = (uint)((ushort)c.V0 & 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(PGXP_REG_2, PGXP_REG_2, 0x10, c.V0, pre_170_7332);
                    if (c.V0 != 0)
                    {
                        // lhu $v0, 0x248($s1)
                        c.V0 = p.ReadU16(c.S1 + 0x248);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        var pre_171_7332 = c.V0;
                        c.V0 = (uint)((ushort)c.V0 | 0x10);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x10, c.V0, pre_171_7332);
                        // sh $v0, 0x248($s1)
                        p.WriteU16(c.S1 + 0x248, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x248, c.V0);
                        // lbu $v0, 0x44($s2)
                        c.V0 = p.ReadU8(c.S2 + 0x44);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // sw $v0, 0x258($s1)
                        p.WriteU32(c.S1 + 0x258, (uint)(int)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x258, c.V0);
                    }
                    // sw $zero, 0x270($s1)
                    p.WriteU32(c.S1 + 0x270, 0x0);
                    // +0x270 is zeroed again before the flag-slot steps. It ends as 1 only if the
                    // check below sets it and no slot in the loop clears it.
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x270, 0x0);
                    // lb $v0, 0($s2)
                    c.V0 = (uint)(sbyte)p.ReadU8(c.S2 + 0x0);
                    // The first byte of the record is loaded sign-extended, so it can index below
                    // +0x1F0. For example, 3 gives S1+0x1F3, and 0xFF (-1) gives S1+0x1EF.
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                    // addiu $v1, $zero, 1
                    c.V1 = 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_3, c.V1);
                    var pre_172_7332 = c.S1;
                    var pre_173_7332 = c.V0;
                    c.V0 = c.S1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_17, PGXP_REG_2, c.V0, pre_172_7332, pre_173_7332);
                    // sb $v1, 0x1F0($v0)
                    p.WriteU8(c.V0 + 0x1F0, (byte)c.V1);
                    // Marks that slot with 1. The loop below treats a slot holding exactly 1 as
                    // set, so this record's own slot counts as set from here on.
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 0x1F0, (uint)c.V1);
                    // lw $a0, 4($s1)
                    c.A0 = p.ReadU32(c.S1 + 0x4);
                    // The argument is the index word at +4 plus 13. The same value is passed to
                    // the address-dispatched call further down.
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_4, c.S1 + 0x4, c.A0);
                    var pre_174_7332 = c.A0;
                    c.A0 = c.A0 + 0xD;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_4, PGXP_REG_4, 13, c.A0, pre_174_7332);
                    c.RA = 0x8003342C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                    FECheat_IsCheatEnabled__F10tCheatCode(c, m);
                    var pre_175_7332 = c.V0;
                    // XOR with 1 makes V0 zero only when FECheat_IsCheatEnabled returned exactly
                    // 1. In that case the remaining steps are skipped. Any other return value,
                    // such as 0, continues.
                    c.V0 = c.V0 ^ 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(PGXP_REG_2, PGXP_REG_2, 0x1, c.V0, pre_175_7332);
                    if (c.V0 == 0)
                    {
                        // addiu $v0, $zero, 1
                        c.V0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_2, c.V0);
                    }
                    else
                    {
                        // addiu $v0, $zero, 1
                        c.V0 = 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_2, c.V0);
                        // lw $v1, 4($s1)
                        c.V1 = p.ReadU32(c.S1 + 0x4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0x4, c.V1);
                        // sw $v0, 0x270($s1)
                        p.WriteU32(c.S1 + 0x270, (uint)(int)c.V0);
                        // +0x270 is set to 1 in advance. The loop clears it when any slot it
                        // checks is not 1, so the reward below runs only if every slot checked is
                        // set.
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x270, c.V0);
                        var pre_176_7332 = c.V0;
                        var pre_177_7332 = c.V1;
                        // V0 is 1 here, so the variable shift is by 1. This gives index*2+index,
                        // then a shift by 2, the same 12-byte entry as at the start. For example,
                        // index 2 gives offset 24 from the table at +0x18.
                        c.V0 = (uint)(int)(c.V1 << (int)(pre_176_7332 & 0x1f));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_3, (int)(pre_176_7332 & 0x1f), c.V0, pre_177_7332);
                        var pre_178_7332 = c.V0;
                        var pre_179_7332 = c.V1;
                        c.V0 = c.V0 + c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_178_7332, pre_179_7332);
                        // lw $v1, 0x18($s1)
                        c.V1 = p.ReadU32(c.S1 + 0x18);
                        // V1 is the table address from +0x18. It is kept in A2 as the base for the
                        // slot lookups in the loop.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0x18, c.V1);
                        var pre_180_7332 = c.V0;
                        c.V0 = (uint)(int)(c.V0 << 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_180_7332);
                        var pre_181_7332 = c.V1;
                        var pre_182_7332 = c.V0;
                        c.A1 = c.V1 + c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_5, PGXP_REG_3, PGXP_REG_2, c.A1, pre_181_7332, pre_182_7332);
                        // lbu $v0, 0($a1)
                        c.V0 = p.ReadU8(c.A1);
                        // V0 is the entry's byte +0, used as the loop count (0..255).
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                        // A count of 0 skips the loop, leaving +0x270 at 1 and the counter in A0
                        // at 0.
                        if (c.V0 == 0)
                        {
                            // move $a0, $zero
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_0, c.A0);
                        }
                        else
                        {
                            // move $a0, $zero
                            c.A0 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_0, c.A0);
                            // move $a2, $v1
                            c.A2 = c.V1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_6, PGXP_REG_3, c.A2);
                            // addiu $a3, $zero, 1
                            c.A3 = 0x1;
                            // A3 = 1 is the value a slot must hold to count as set.
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_7, c.A3);
                            var pre_183_7332 = c.A0;
                            // sll $v0, $a0, 0x10
                            c.V0 = (uint)(int)(c.A0 << 16);
                            // The loop counter lives in A0. It is carried as its low 16 bits,
                            // moved to the top half here and brought back by the sra at the top of
                            // each pass.
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_4, 16, c.V0, pre_183_7332);
                            while (true)
                            {
                                // Interrupts.Poll runs once per pass, before the slot is read.
                                Interrupts.Poll(c, m);
                                // lbu $v1, 2($a1)
                                c.V1 = p.ReadU8(c.A1 + 0x2);
                                // V1 is the entry's start byte at +2; adding the 16-bit counter i
                                // gives the record number for this pass.
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_3);
                                var pre_184_7332 = c.V0;
                                // sra $v0, $v0, 0x10
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_184_7332);
                                var pre_185_7332 = c.V1;
                                var pre_186_7332 = c.V0;
                                c.V1 = c.V1 + c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_3, PGXP_REG_3, PGXP_REG_2, c.V1, pre_185_7332, pre_186_7332);
                                var pre_187_7332 = c.V1;
                                c.V0 = (uint)(int)(c.V1 << 2);
                                // This scales by a different factor: 4r, then +r = 5r, shift to
                                // 20r, +r = 21r, shift to 84r. For example, start 3 and i 1 give r
                                // = 4, offset 336, and the byte read is at base+336+0x24.
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_3, 2, c.V0, pre_187_7332);
                                var pre_188_7332 = c.V0;
                                var pre_189_7332 = c.V1;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_188_7332, pre_189_7332);
                                var pre_190_7332 = c.V0;
                                c.V0 = (uint)(int)(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_190_7332);
                                var pre_191_7332 = c.V0;
                                var pre_192_7332 = c.V1;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_191_7332, pre_192_7332);
                                var pre_193_7332 = c.V0;
                                c.V0 = (uint)(int)(c.V0 << 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 2, c.V0, pre_193_7332);
                                var pre_194_7332 = c.V0;
                                var pre_195_7332 = c.A2;
                                c.V0 = c.V0 + c.A2;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_6, c.V0, pre_194_7332, pre_195_7332);
                                // lb $v0, 0x24($v0)
                                c.V0 = (uint)(sbyte)p.ReadU8(c.V0 + 0x24);
                                // The byte at record +0x24, sign-extended, is this record's slot
                                // index k.
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                                var pre_196_7332 = c.S1;
                                var pre_197_7332 = c.V0;
                                c.V0 = c.S1 + c.V0;
                                // The slot lives at S1+0x1F0+k, the same array the record's own
                                // byte +0 marked earlier.
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_17, PGXP_REG_2, c.V0, pre_196_7332, pre_197_7332);
                                // lb $v0, 0x1F0($v0)
                                c.V0 = (uint)(sbyte)p.ReadU8(c.V0 + 0x1F0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_2);
                                // Both branches compute i+1. Only when the slot is not exactly 1
                                // is +0x270 zeroed, and the loop keeps going after a miss rather
                                // than stopping.
                                if (c.V0 == c.A3)
                                {
                                    var pre_198_7332 = c.A0;
                                    c.V0 = c.A0 + 0x1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_4, 1, c.V0, pre_198_7332);
                                }
                                else
                                {
                                    var pre_199_7332 = c.A0;
                                    c.V0 = c.A0 + 0x1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_4, 1, c.V0, pre_199_7332);
                                    // sw $zero, 0x270($s1)
                                    p.WriteU32(c.S1 + 0x270, 0x0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_0, c.S1 + 0x270, 0x0);
                                }
                                // move $a0, $v0
                                c.A0 = c.V0;
                                // A0 takes i+1. The 16-bit sign extension that follows does not
                                // wrap here, because the count is a byte and i+1 stops by 255.
                                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_2, c.A0);
                                var pre_200_7332 = c.V0;
                                // sll $v0, $v0, 0x10
                                c.V0 = (uint)(int)(c.V0 << 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_200_7332);
                                // lbu $v1, 0($a1)
                                c.V1 = p.ReadU8(c.A1);
                                // The count byte is read from memory again on every pass rather
                                // than held in a register.
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_3);
                                var pre_201_7332 = c.V0;
                                // sra $v0, $v0, 0x10
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_201_7332);
                                var pre_202_7332 = c.V0;
                                var pre_203_7332 = c.V1;
                                // A signed test of i+1 < count. For example, count 3 runs i = 0,
                                // 1, 2 and stops once i+1 is 3.
                                c.V0 = (int)pre_202_7332 < (int)pre_203_7332 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_202_7332, pre_203_7332);
                                if (c.V0 == 0)
                                {
                                    // Leaving the loop falls through to the shift below and then
                                    // the +0x270 test.
                                    break;
                                }
                                var pre_204_7332 = c.A0;
                                // sll $v0, $a0, 0x10
                                c.V0 = (uint)(int)(c.A0 << 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_4, 16, c.V0, pre_204_7332);
                            }
                            // sll $v0, $a0, 0x10
                            var pre_205_7332 = c.A0;
                            c.V0 = (uint)(int)(c.A0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_4, 16, c.V0, pre_205_7332);
                        }
                        // lw $v0, 0x270($s1)
                        c.V0 = p.ReadU32(c.S1 + 0x270);
                        // +0x270 is nonzero here only if the cheat-check path set it and no
                        // checked slot cleared it.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0x270, c.V0);
                        if (c.V0 == 0)
                        {
                            // lui $v0, 0x8011
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(PGXP_REG_2, c.V0);
                        }
                        else
                        {
                            // lui $v0, 0x8011
                            c.V0 = 0x80110000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(PGXP_REG_2, c.V0);
                            // addiu $s2, $v0, 0x552C
                            var pre_206_7332 = c.V0;
                            // S2 no longer needs the record address. It is reused for the
                            // 0x8011552C address passed to the next five calls.
                            c.S2 = c.V0 + 0x552C;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_18, PGXP_REG_2, 21804, c.S2, pre_206_7332);
                            // move $a0, $s2
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                            // move $a1, $zero
                            c.A1 = 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_5, PGXP_REG_0, c.A1);
                            c.RA = 0x800334F0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                            // func_8001747C is called again with A1 = 0. Its result, truncated to
                            // 16 bits and sign-extended, is the base of the reward count in S0.
                            func_8001747C(c, m);
                            var pre_207_7332 = c.V0;
                            // sll $v0, $v0, 0x10
                            c.V0 = (uint)(int)(c.V0 << 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(PGXP_REG_2, PGXP_REG_2, 16, c.V0, pre_207_7332);
                            // lw $v1, 0x25C($s1)
                            c.V1 = p.ReadU32(c.S1 + 0x25C);
                            // +0x25C was zeroed before the helper calls and is set to 1 by the
                            // S2+7 block. A nonzero value here adds one to S0.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S1 + 0x25C, c.V1);
                            if (c.V1 == 0)
                            {
                                var pre_208_7332 = c.V0;
                                // sra $s0, $v0, 0x10
                                c.S0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(PGXP_REG_16, PGXP_REG_2, 16, c.S0, pre_208_7332);
                            }
                            else
                            {
                                var pre_209_7332 = c.V0;
                                // sra $s0, $v0, 0x10
                                c.S0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(PGXP_REG_16, PGXP_REG_2, 16, c.S0, pre_209_7332);
                                var pre_210_7332 = c.S0;
                                // For example, a result of 31 becomes 32 here, which turns the
                                // purchase test below to the else branch.
                                c.S0 = c.S0 + 0x1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_16, PGXP_REG_16, 1, c.S0, pre_210_7332);
                            }
                            // lw $a0, 4($s1)
                            c.A0 = p.ReadU32(c.S1 + 0x4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_4, c.S1 + 0x4, c.A0);
                            var pre_211_7332 = c.A0;
                            c.A0 = c.A0 + 0xD;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_4, PGXP_REG_4, 13, c.A0, pre_211_7332);
                            c.RA = 0x80033514;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                            // The routine at guest address 0x800235F8 is reached through
                            // Dispatcher.Call, with A0 = (word +4) + 13.
                            Dispatcher.Call(c, m, 0x800235F8);
                            // lw $v0, 4($s1)
                            c.V0 = p.ReadU32(c.S1 + 0x4);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0x4, c.V0);
                            var pre_212_7332 = c.V0;
                            c.V0 = c.V0 + 0x13;
                            // +0x278 gets (word +4) + 0x13. For example, 2 gives 21. This value is
                            // the car argument for the calls below.
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, 19, c.V0, pre_212_7332);
                            // sw $v0, 0x278($s1)
                            p.WriteU32(c.S1 + 0x278, (uint)(int)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x278, c.V0);
                            // lh $a1, 0x278($s1)
                            c.A1 = (uint)(short)p.ReadU16(c.S1 + 0x278);
                            // func_80016374 gets the halfword at +0x278, sign-extended. The two
                            // calls that follow pass the whole word.
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_5, c.S1 + 0x278, c.A1);
                            // move $a0, $s2
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                            c.RA = 0x80033530;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                            func_80016374(c, m);
                            // move $s3, $v0
                            c.S3 = c.V0;
                            // S3 keeps the address returned by func_80016374; byte +4 and word
                            // +0x20 are read from it later.
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_19, PGXP_REG_2, c.S3);
                            // move $a0, $s2
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                            // lw $a1, 0x278($s1)
                            c.A1 = p.ReadU32(c.S1 + 0x278);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_5, c.S1 + 0x278, c.A1);
                            // addiu $a2, $zero, 1
                            c.A2 = 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_6, c.A2);
                            c.RA = 0x80033544;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                            // SetCarAvailable is called with the 0x8011552C address, the +0x278
                            // word and 1. SetCarViewable follows with the same arguments.
                            SetCarAvailable__11tCarManager10tCarModelsb(c, m);
                            // move $a0, $s2
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                            // lw $a1, 0x278($s1)
                            c.A1 = p.ReadU32(c.S1 + 0x278);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_5, c.S1 + 0x278, c.A1);
                            // addiu $a2, $zero, 1
                            c.A2 = 0x1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_6, c.A2);
                            c.RA = 0x80033554;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                            SetCarViewable__11tCarManager10tCarModelsb(c, m);
                            var pre_213_7332 = c.S0;
                            // A signed test of S0 < 32. For example, 31 calls PurchaseCar with the
                            // +0x278 halfword and the S3+4 byte, while 32 or more takes the else
                            // branch.
                            c.V0 = (int)c.S0 < 32 ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(PGXP_REG_2, PGXP_REG_16, 32, c.V0, pre_213_7332);
                            if (c.V0 != 0)
                            {
                                // move $a0, $s2
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                                // lh $a1, 0x278($s1)
                                c.A1 = (uint)(short)p.ReadU16(c.S1 + 0x278);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_5, c.S1 + 0x278, c.A1);
                                // lbu $a2, 4($s3)
                                c.A2 = p.ReadU8(c.S3 + 0x4);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(PGXP_REG_6);
                                // move $a3, $zero
                                c.A3 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_7, PGXP_REG_0, c.A3);
                                c.RA = 0x80033594;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_31, c.RA);
                                // PurchaseCar is called with the 0x8011552C address, the +0x278
                                // halfword, the S3+4 byte and 0.
                                PurchaseCar__11tCarManagersss(c, m);
                            }
                            else
                            {
                                // move $a0, $s2
                                c.A0 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(PGXP_REG_4, PGXP_REG_18, c.A0);
                                // addiu $v0, $zero, 1
                                c.V0 = 0x1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(PGXP_REG_2, c.V0);
                                // sw $v0, 0x27C($s1)
                                p.WriteU32(c.S1 + 0x27C, (uint)(int)c.V0);
                                // Else branch: +0x27C is set to 1. The word at S3+0x20 is stored
                                // at +0x280 and added to the word at +0x14. For example, 500 at
                                // +0x14 plus 250 gives 750.
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x27C, c.V0);
                                // lw $v1, 0x20($s3)
                                c.V1 = p.ReadU32(c.S3 + 0x20);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_3, c.S3 + 0x20, c.V1);
                                // lw $v0, 0x14($s1)
                                c.V0 = p.ReadU32(c.S1 + 0x14);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0x14, c.V0);
                                var pre_214_7332 = c.V0;
                                var pre_215_7332 = c.V1;
                                c.V0 = c.V0 + c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(PGXP_REG_2, PGXP_REG_2, PGXP_REG_3, c.V0, pre_214_7332, pre_215_7332);
                                // sw $v1, 0x280($s1)
                                p.WriteU32(c.S1 + 0x280, (uint)(int)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_3, c.S1 + 0x280, c.V1);
                                // sw $v0, 0x14($s1)
                                p.WriteU32(c.S1 + 0x14, (uint)(int)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(PGXP_REG_2, c.S1 + 0x14, c.V0);
                            }
                            // lhu $v0, 4($s1)
                            c.V0 = p.ReadU16(c.S1 + 0x4);
                            // The halfword at +4 plus 0x3DA (986) is stored as a halfword at
                            // +0x274, so the sum keeps only its low 16 bits. For example, 2 gives
                            // 988.
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(PGXP_REG_2, c.S1 + 0x4, c.V0);
                            var pre_216_7332 = c.V0;
                            c.V0 = c.V0 + 0x3DA;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_2, PGXP_REG_2, 986, c.V0, pre_216_7332);
                            // sh $v0, 0x274($s1)
                            p.WriteU16(c.S1 + 0x274, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(PGXP_REG_2, c.S1 + 0x274, c.V0);
                        }
                    }
                }
            }
            // lw $v0, 0xC($s1)
            c.V0 = p.ReadU32(c.S1 + 0xC);
            // Every path that passed the early-out ends here, so V0 returns the counter as stored
            // after the increment.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_2, c.S1 + 0xC, c.V0);
        }

        // lw $ra, 0x24($sp)
        c.RA = p.ReadU32(c.SP + 0x24);
        // The restores read the frame in the same layout used at entry, putting RA and S0–S4 back
        // as the caller had them.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_31, c.SP + 0x24, c.RA);
        // lw $s4, 0x20($sp)
        c.S4 = p.ReadU32(c.SP + 0x20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_20, c.SP + 0x20, c.S4);
        // lw $s3, 0x1C($sp)
        c.S3 = p.ReadU32(c.SP + 0x1C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_19, c.SP + 0x1C, c.S3);
        // lw $s2, 0x18($sp)
        c.S2 = p.ReadU32(c.SP + 0x18);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_18, c.SP + 0x18, c.S2);
        // lw $s1, 0x14($sp)
        c.S1 = p.ReadU32(c.SP + 0x14);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_17, c.SP + 0x14, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = p.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(PGXP_REG_16, c.SP + 0x10, c.S0);
        var pre_217_7332 = c.SP;
        c.SP = c.SP + 0x28;
        // Releasing the 40 bytes brings SP back to its value at entry.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(PGXP_REG_29, PGXP_REG_29, 40, c.SP, pre_217_7332);
    }
}
/// <summary>
/// Maps each PGXP_REG_ name to its MIPS register number: 2–7 for V0–A3, 16–20 for S0–S4, 29 for SP
/// and 31 for RA. The `file` modifier keeps these constants visible only in this source file, which
/// imports them with using static.
/// </summary>
file static class PgxpRegNumbers { public const int PGXP_REG_0 = 0, PGXP_REG_2 = 2, PGXP_REG_3 = 3, PGXP_REG_4 = 4, PGXP_REG_5 = 5, PGXP_REG_6 = 6, PGXP_REG_7 = 7, PGXP_REG_16 = 16, PGXP_REG_17 = 17, PGXP_REG_18 = 18, PGXP_REG_19 = 19, PGXP_REG_20 = 20, PGXP_REG_29 = 29, PGXP_REG_31 = 31; }
