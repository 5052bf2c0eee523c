/*
 * Runs a 51-step loop that walks three cursors together: a table of 12-byte entries at a fixed
 * address, an array of 16-byte records reached through the pointer at GP+4552, and a halfword
 * array inside the object passed as the second argument. Each step gets a value from
 * func_800EBACC. If that value is non-zero and the current record has bit 128 set, the step calls
 * Texture_LoadPmx with the record's packed fields and offsets read from the object. It may also
 * call ChangeTPage on step 32, and it sets bit 128 again. A second lookup and load then follows,
 * with a fixed 32 as the third argument. Texture_ResetPaletteSharing runs once before the loop.
 * The MIPS stack frame and register rules are kept throughout, and each step is mirrored to
 * PgxpCpu when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /* Function: < CarIO_UpdateCarTextureData > */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CarIO_UpdateCarTextureData__FPcP8Car_tObji_Orig(CpuContext  c, IMemory m) {
            // The IMemory is cast to PSMemory once so that every load and store below goes through
            // b. A memory object of another type makes this cast throw before any register is
            // touched.
            PSMemory b = (PSMemory) m;

            // old, lhs and rhs hold an operand's value from before the write, so the PgxpCpu
            // mirror calls receive both the inputs and the result. skipReload carries one branch
            // decision from inside the first phase of an iteration to the second phase.
            uint old;
            uint lhs;
            uint rhs;
            bool skipReload;
            // Opens a 104-byte frame. SP+16..28 hold the outgoing fifth to eighth call arguments,
            // SP+32..60 hold locals, and SP+64..100 hold the saved registers. The old SP is kept
            // in old so the mirror can see the change.
            old = c.SP;
            c.SP = c.SP - 104u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-104), c.SP, old); }
            // RA, FP and S7..S0 are saved because the body uses all of them as working registers.
            // The epilogue reloads them from the same offsets in the same frame.
            b.WriteU32(c.SP + 100u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 100u, c.RA); }
            b.WriteU32(c.SP + 96u, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 96u, c.FP); }
            b.WriteU32(c.SP + 92u, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 92u, c.S7); }
            b.WriteU32(c.SP + 88u, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 88u, c.S6); }
            b.WriteU32(c.SP + 84u, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 84u, c.S5); }
            b.WriteU32(c.SP + 80u, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 80u, c.S4); }
            b.WriteU32(c.SP + 76u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 76u, c.S3); }
            b.WriteU32(c.SP + 72u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 72u, c.S2); }
            b.WriteU32(c.SP + 68u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
            b.WriteU32(c.SP + 64u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
            // A0 and A1 go to the caller's argument home slots at SP+104 and SP+108, just above
            // this frame. The loop reloads both from there, because every call can overwrite the
            // argument registers.
            b.WriteU32(c.SP + 104u, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.SP + 104u, c.A0); }
            b.WriteU32(c.SP + 108u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 108u, c.A1); }
            // The word at object+2116 seeds the running index kept at SP+44. The loop adds 1 to it
            // on each step, so on step i it equals that word plus i.
            c.T0 = b.ReadU32(c.A1 + 2116u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.A1 + 2116u, c.T0); }
            // The upper half of a fixed global address. The word at that address minus 6648
            // decides the starting value of FP further down.
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32((c.V0 - 6648u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.V0 - 6648u), c.V0); }
            b.WriteU32(c.SP + 44u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 44u, c.T0); }
            // Three sign-extended halfwords from the object become locals. object+2236 goes to
            // SP+32, where it selects an S2 entry and is tested against 22. object+2244 goes to
            // SP+36 and object+2246 to SP+40, and both are added to load coordinates later.
            c.T0 = (uint)(short)b.ReadU16(c.A1 + 2236u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 2236u, c.T0); }
            b.WriteU32(c.SP + 32u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 32u, c.T0); }
            c.T0 = (uint)(short)b.ReadU16(c.A1 + 2244u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 2244u, c.T0); }
            // The third argument is copied into S0 before A2 is reused. S0 is shifted below into a
            // table offset.
            c.S0 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 6, c.S0); }
            b.WriteU32(c.SP + 36u, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 36u, c.T0); }
            c.T0 = (uint)(short)b.ReadU16(c.A1 + 2246u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, c.A1 + 2246u, c.T0); }
            // FP starts at 8, and the else branch changes it to 24 when the global word is zero.
            // FP is passed as the third argument of the first-phase Texture_LoadPmx calls until
            // step 20.
            c.FP = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
            // Both branches store the object+2246 halfword to SP+40, so only the FP value depends
            // on the global word.
            if ((c.V0) != (0u)) {
                b.WriteU32(c.SP + 40u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 40u, c.T0); }
            } else {
                b.WriteU32(c.SP + 40u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 40u, c.T0); }
                c.FP = 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(30, c.FP); }
            }
            // The object pointer is reloaded from its home slot. A1 is not used directly here,
            // though it still holds the pointer at this point.
            c.T0 = b.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 108u, c.T0); }
            c.V0 = b.ReadU32((c.T0 + 2180u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.T0 + 2180u), c.V0); }
            c.T0 = b.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 44u, c.T0); }
            c.S6 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 0, c.S6); }
            // Copies the word at object+2180 into a global at the same upper address minus 4628.
            // This happens before the reset call and before the loop.
            c.At = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            b.WriteU32((c.At - 4628u), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.At - 4628u), c.V0); }
            old = c.T0;
            // S5 is the byte offset of the current 16-byte record, equal to the starting index
            // times 16. For example, a starting index of 5 gives 80. S5 grows by 16 per step, so
            // it always equals 16 times the value in SP+44.
            c.S5 = c.T0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(21, 8, 4, c.S5, old); }
            // c.RA is loaded with the return address a MIPS jal would leave, so a callee that
            // reads or saves c.RA sees the same value. The same pattern comes before every call
            // below.
            c.RA = 2148261164u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Called once before the loop. No loop step repeats it.
            Texture_ResetPaletteSharing__Fv(c, m);
            // V1 becomes the base address of a table of 12-byte entries. The object+2236 halfword
            // picks one entry from it.
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            old = c.V1;
            c.V1 = (uint)(c.V1 - 560u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-560), c.V1, old); }
            c.T0 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 32u, c.T0); }
            // Multiplies the third argument by 4 and keeps it at SP+56. It is later added to one
            // of two table base addresses to read a 4-byte word, so an argument of 2 selects the
            // word 8 bytes in.
            old = c.S0;
            c.S0 = c.S0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, old); }
            b.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 56u, c.S0); }
            // Computes the object+2236 halfword times 12 as (x<<1 + x)<<2. For example, a value of
            // 3 gives 6+3 = 9, and 9<<2 = 36.
            old = c.T0;
            c.V0 = c.T0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 8, 1, c.V0, old); }
            lhs = c.V0;
            rhs = c.T0;
            c.V0 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs); }
            old = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, old); }
            lhs = c.V0;
            rhs = c.V1;
            // S2 points at the chosen 12-byte entry and stays fixed for the whole loop. Its
            // halfwords at +0 and +6 are compared with the step number. The halfwords at +2/+4 or
            // at +8/+10 are then used as load offsets.
            c.S2 = (uint)(lhs + rhs);
            if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 2, 3, c.S2, lhs, rhs); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // T0 starts as the object pointer and acts as a cursor. It is stored to SP+60 at each
            // loop top and advanced by 2 per step, so SP+60 + 2186 addresses the step's halfword
            // at object+2186+2*step.
            c.T0 = b.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 108u, c.T0); }
            old = c.V0;
            // S7 walks the 12-byte entry table starting at this fixed address, 12 bytes per step.
            // The words at +0, +4 and +8 of the current entry feed the lookups.
            c.S7 = (uint)(old - 1292u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 2, (short)(-1292), c.S7, old); }
            // The loop ends only through the break below, after exactly 51 steps numbered 0
            // through 50 in S6.
            while (true) {
                // Polls pending interrupts once per step, before any work is done.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                old = c.S6;
                // A signed compare of the step number against 51. When the step number is not
                // below 51, the loop ends.
                c.V0 = (int)c.S6 < 51 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 22, (short)(51), c.V0, old); }
                if ((c.V0) == (0u)) {
                    // The cursor is written to SP+60 on the exit path as well as the normal path,
                    // so the store happens at every loop top whichever branch runs.
                    b.WriteU32(c.SP + 60u, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 60u, c.T0); }
                    break;
                }
                b.WriteU32(c.SP + 60u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 60u, c.T0); }
                // The first lookup passes the first argument and the word at entry+4.
                c.A0 = b.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 104u, c.A0); }
                c.A1 = b.ReadU32(c.S7 + 4u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 4u, c.A1); }
                // SP+52 is a flag that allows the second phase. It is set here and cleared only
                // when the fallback lookup below is used.
                c.T0 = 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                b.WriteU32(c.SP + 52u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 52u, c.T0); }
                c.RA = 2148261244u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Its result in V0 is copied to S1, which decides whether the first phase runs.
                func_800EBACC(c, m);
                // The word at entry+8 is saved to SP+48. A zero there allows the fallback lookup,
                // and the second phase uses the same word to pick a record and decide whether to
                // set bit 128.
                c.T0 = b.ReadU32(c.S7 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S7 + 8u, c.T0); }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                if ((c.S1) != (0u)) {
                    b.WriteU32(c.SP + 48u, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 48u, c.T0); }
                } else {
                    b.WriteU32(c.SP + 48u, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 48u, c.T0); }
                    // The fallback is taken only when the first lookup returned zero and entry+8
                    // is zero. It retries with the word at entry+0 and clears the second-phase
                    // flag, so a step that uses the fallback never runs the second phase.
                    if ((c.T0) == (0u)) {
                        c.V0 = 20u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        b.WriteU32(c.SP + 52u, 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 52u, 0u); }
                        c.A1 = b.ReadU32(c.S7 + 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 0u, c.A1); }
                        c.A0 = b.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 104u, c.A0); }
                        c.RA = 2148261288u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // S1 takes this second result. If the result is also zero, the first phase
                        // is skipped. The second phase is skipped too, because SP+52 was cleared.
                        func_800EBACC(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                    }
                }
                // From step 20 on, FP is 0 and nothing sets it again. Steps 0..19 pass 8 or 24 as
                // the third Texture_LoadPmx argument in the first phase, and later steps pass 0.
                c.V0 = 20u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if ((c.S6) == (c.V0)) {
                    c.FP = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(30, 0, c.FP); }
                }
                // Reset on every step. It becomes true only when a lookup succeeded but the
                // current record's bit 128 is clear, and then both phases of this step are
                // skipped.
                skipReload = false;
                if ((c.S1) != (0u)) {
                    // A1 points at the current 16-byte record, which is the pointer at GP+4552
                    // plus S5. The halfword at +14 holds the flag bit tested next.
                    c.V0 = b.ReadU32(c.GP + 4552u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4552u, c.V0); }
                    lhs = c.S5;
                    rhs = c.V0;
                    c.A1 = (uint)(lhs + rhs);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 21, 2, c.A1, lhs, rhs); }
                    c.V0 = b.ReadU16(c.A1 + 14u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 14u, c.V0); }
                    old = c.V0;
                    c.V0 = c.V0 & 128u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)(128), c.V0, old); }
                    // S0 is cleared so that it can mark whether one of the table-driven loads
                    // below ran. A value of 0 after the block selects the fallback load.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    if ((c.V0) == (0u)) {
                        skipReload = true;
                    } else {
                        // The halfword at record+2 is split in two. The low 6 bits times 16 go to
                        // S3, and the rest shifted down 6 goes to S4. For example, 453 gives (453
                        // & 63) * 16 = 5 * 16 = 80 and 453 >> 6 = 7.
                        c.V1 = b.ReadU16(c.A1 + 2u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 2u, c.V1); }
                        old = c.V1;
                        c.V0 = c.V1 & 63u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(63), c.V0, old); }
                        old = c.V0;
                        c.S3 = c.V0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 2, 4, c.S3, old); }
                        // Both branches compute S4 the same way. Only the non-zero-FP branch also
                        // publishes the step's halfword.
                        if ((c.FP) == (0u)) {
                            old = c.V1;
                            c.S4 = c.V1 >> 6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(20, 3, 6, c.S4, old); }
                        }
                        else {
                            old = c.V1;
                            c.S4 = c.V1 >> 6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(20, 3, 6, c.S4, old); }
                            // Reads the sign-extended halfword at object+2186+2*step through the
                            // cursor at SP+60. It is stored as a word into the global at the upper
                            // address minus 4624.
                            c.T0 = b.ReadU32(c.SP + 60u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 60u, c.T0); }
                            c.V0 = (uint)(short)b.ReadU16(c.T0 + 2186u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 2186u, c.V0); }
                            c.At = 2148794368u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
                            b.WriteU32((c.At - 4624u), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.At - 4624u), c.V0); }
                        }
                        // The table-driven loads are tried only when the object+2236 halfword is
                        // below 22 in a signed compare, so negative values also pass. Otherwise S0
                        // stays 0 and the fallback load runs.
                        c.T0 = b.ReadU32(c.SP + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 32u, c.T0); }
                        old = c.T0;
                        c.V0 = (int)c.T0 < 22 ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, (short)(22), c.V0, old); }
                        if ((c.V0) != (0u)) {
                            // When the step number equals S2+0, the else branch uses the offsets
                            // at S2+2/S2+4 and the table at the upper address minus 5584.
                            c.V0 = (uint)(short)b.ReadU16(c.S2 + 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0u, c.V0); }
                            if ((c.S6) != (c.V0)) {
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                // When the step number equals S2+6 instead, this branch uses the
                                // offsets at S2+8/S2+10 and the table at the upper address minus
                                // 5576, which is 8 bytes further on. If neither field matches, S0
                                // stays 0.
                                c.V0 = (uint)(short)b.ReadU16(c.S2 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 6u, c.V0); }
                                c.A2 = c.FP;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 30, c.A2); }
                                if ((c.S6) == (c.V0)) {
                                    c.S0 = 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                    // The fifth argument is the object+2246 halfword plus S2+10,
                                    // and A3 starts as S2+8. The object+2244 halfword is added to
                                    // A3 just before the call.
                                    c.V0 = (uint)(short)b.ReadU16(c.S2 + 10u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 10u, c.V0); }
                                    c.T0 = b.ReadU32(c.SP + 40u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                                    c.A3 = (uint)(short)b.ReadU16(c.S2 + 8u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S2 + 8u, c.A3); }
                                    lhs = c.T0;
                                    rhs = c.V0;
                                    c.V0 = (uint)(lhs + rhs);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs); }
                                    c.T0 = b.ReadU32(c.SP + 56u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
                                    // The outgoing stack arguments are the low-bits value S3, the
                                    // high-bits value S4, and the record pointer. Together with
                                    // the summed coordinate at SP+16, they are the fifth to eighth
                                    // arguments.
                                    b.WriteU32(c.SP + 20u, c.S3);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20u, c.S3); }
                                    b.WriteU32(c.SP + 24u, c.S4);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 24u, c.S4); }
                                    b.WriteU32(c.SP + 28u, c.A1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 28u, c.A1); }
                                    b.WriteU32(c.SP + 16u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                                    // V0 becomes a table base here. It is added to the SP+56
                                    // offset (third argument times 4) to read the word passed in
                                    // A1.
                                    c.V0 = 2148794368u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    old = c.V0;
                                    c.V0 = (uint)(old - 5576u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-5576), c.V0, old); }
                                }
                            } else {
                                // The S2+0 match. It builds the same argument set as the S2+6
                                // branch but uses the S2+2/S2+4 offsets and the table at minus
                                // 5584.
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                c.S0 = 1u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                c.V0 = (uint)(short)b.ReadU16(c.S2 + 4u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 4u, c.V0); }
                                c.T0 = b.ReadU32(c.SP + 40u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                                c.A3 = (uint)(short)b.ReadU16(c.S2 + 2u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S2 + 2u, c.A3); }
                                lhs = c.T0;
                                rhs = c.V0;
                                c.V0 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs); }
                                c.T0 = b.ReadU32(c.SP + 56u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
                                b.WriteU32(c.SP + 20u, c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20u, c.S3); }
                                b.WriteU32(c.SP + 24u, c.S4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 24u, c.S4); }
                                b.WriteU32(c.SP + 28u, c.A1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.SP + 28u, c.A1); }
                                b.WriteU32(c.SP + 16u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                                c.V0 = 2148794368u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                old = c.V0;
                                c.V0 = (uint)(c.V0 - 5584u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-5584), c.V0, old); }
                                c.A2 = c.FP;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 30, c.A2); }
                            }
                            // S0 is non-zero only when one of the two matches above filled in V0,
                            // T0 and A3, so the table read and the call run only in that case.
                            if ((c.S0) != (0u)) {
                                lhs = c.T0;
                                rhs = c.V0;
                                c.V0 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs); }
                                c.T0 = b.ReadU32(c.SP + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 36u, c.T0); }
                                // A1 is the word in the selected table at the third-argument
                                // offset. For example, a third argument of 2 reads base+8.
                                c.A1 = b.ReadU32(c.V0 + 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 0u, c.A1); }
                                lhs = c.T0;
                                rhs = c.A3;
                                // The final fourth argument is the object+2244 halfword plus the
                                // S2 offset loaded earlier.
                                c.A3 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 8, 7, c.A3, lhs, rhs); }
                                c.RA = 2148261568u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                // Texture_LoadPmx gets eight arguments. A0 is 0, A1 is the table
                                // word, A2 is FP, A3 is the first coordinate, and SP+16..28 hold
                                // the second coordinate, S3, S4 and the record pointer.
                                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                            }
                        }
                        // V0 is set to 32 on both paths because the ChangeTPage test that follows
                        // compares the step number with it. The fallback path sets it again after
                        // its call, which overwrites V0.
                        if ((c.S0) != (0u)) {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                            // The fallback load uses the lookup result S1 in place of a table
                            // word, and the object's raw halfwords at SP+36 and SP+40 with no S2
                            // offset. Its record pointer is computed again from GP+4552 plus S5.
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                            c.V0 = b.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4552u, c.V0); }
                            c.A3 = b.ReadU32(c.SP + 36u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 36u, c.A3); }
                            c.T0 = b.ReadU32(c.SP + 40u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                            c.A2 = c.FP;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 30, c.A2); }
                            b.WriteU32(c.SP + 20u, c.S3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20u, c.S3); }
                            b.WriteU32(c.SP + 24u, c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 24u, c.S4); }
                            lhs = c.V0;
                            rhs = c.S5;
                            c.V0 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs); }
                            b.WriteU32(c.SP + 16u, c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
                            b.WriteU32(c.SP + 28u, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                            c.RA = 2148261624u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                            c.V0 = 32u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        }
                        // Only step 32 calls ChangeTPage. A0 points at the current record plus 6
                        // and A1 is 2, and both branches set A1 so it holds the same value either
                        // way.
                        if ((c.S6) != (c.V0)) {
                            c.A1 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                        } else {
                            c.A1 = 2u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.A0 = b.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 4552u, c.A0); }
                            lhs = c.A0;
                            rhs = c.S5;
                            c.A0 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 21, c.A0, lhs, rhs); }
                            old = c.A0;
                            c.A0 = (uint)(c.A0 + 6u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(6), c.A0, old); }
                            c.RA = 2148261656u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            ChangeTPage__FPUsi(c, m);
                        }
                        // The record pointer is re-read from GP+4552 after the calls, and bit 128
                        // in its +14 halfword is set. Reaching this line already required that bit
                        // to be set.
                        c.V1 = b.ReadU32(c.GP + 4552u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 4552u, c.V1); }
                        lhs = c.S5;
                        rhs = c.V1;
                        c.V1 = (uint)(lhs + rhs);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs); }
                        c.V0 = b.ReadU16(c.V1 + 14u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 14u, c.V0); }
                        old = c.V0;
                        c.V0 = c.V0 | 128u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(128), c.V0, old); }
                        b.WriteU16((c.V1 + 14u), (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 14u), c.V0); }
                    }
                }
                // The second phase runs when the first lookup failed or the first phase completed,
                // and only if SP+52 is still set, that is, when the fallback lookup was not used.
                if (!skipReload) {
                    // Entries that reached this point through the fallback path have SP+52 = 0, so
                    // the whole second phase is passed over for them.
                    c.T0 = b.ReadU32(c.SP + 52u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 52u, c.T0); }
                    if ((c.T0) != (0u)) {
                        c.T0 = b.ReadU32(c.SP + 48u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 48u, c.T0); }
                        // By default S0 is the running index, which makes S0 * 16 equal S5 and
                        // picks the current record. A non-zero word at entry+8 replaces it with
                        // the running index's base plus (that word − 1).
                        c.S0 = b.ReadU32(c.SP + 44u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 44u, c.S0); }
                        if ((c.T0) != (0u)) {
                            // Both branches compute S0 = word − 1. With non-zero FP, that is on
                            // steps before 20, the object halfword at that index is also copied
                            // into the step's slot.
                            if ((c.FP) == (0u)) {
                                old = c.T0;
                                c.S0 = (uint)(c.T0 - 1u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 8, (short)(-1), c.S0, old); }
                            } else {
                                old = c.T0;
                                c.S0 = (uint)(c.T0 - 1u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 8, (short)(-1), c.S0, old); }
                                // Copies the halfword at object+2186+2*(word−1) to
                                // object+2186+2*step. For example, a word of 3 on step 7 copies
                                // object+2190 to object+2200.
                                c.T0 = b.ReadU32(c.SP + 108u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 108u, c.T0); }
                                old = c.S0;
                                c.V0 = c.S0 << 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 1, c.V0, old); }
                                lhs = c.T0;
                                rhs = c.V0;
                                c.V0 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs); }
                                c.V0 = b.ReadU16(c.V0 + 2186u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 2186u, c.V0); }
                                c.T0 = b.ReadU32(c.SP + 60u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 60u, c.T0); }
                                b.WriteU16((c.T0 + 2186u), (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.T0 + 2186u), c.V0); }
                            }
                            // Adds the word at object+2116 so S0 becomes an absolute record index.
                            // For example, 10 + (3 − 1) = 12 gives record byte offset 192.
                            c.T0 = b.ReadU32(c.SP + 108u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 108u, c.T0); }
                            c.V0 = b.ReadU32(c.T0 + 2116u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.T0 + 2116u, c.V0); }
                            lhs = c.S0;
                            rhs = c.V0;
                            c.S0 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs); }
                        }
                        // The second lookup uses the word at entry+0 with the same first argument.
                        // Its result, kept in S1, gates everything that follows.
                        c.A1 = b.ReadU32(c.S7 + 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 0u, c.A1); }
                        c.A0 = b.ReadU32(c.SP + 104u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 104u, c.A0); }
                        c.RA = 2148261788u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_800EBACC(c, m);
                        c.S1 = c.V0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                        // V0 is the byte offset of record S0. The S3/S4 fields are decoded from
                        // that record, while the stack argument and the bit update still use the
                        // current record at S5.
                        old = c.S0;
                        c.V0 = c.S0 << 4;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 4, c.V0, old); }
                        if ((c.S1) != (0u)) {
                            c.A1 = b.ReadU32(c.GP + 4552u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 4552u, c.A1); }
                            c.S0 = 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                            lhs = c.V0;
                            rhs = c.A1;
                            c.V0 = (uint)(lhs + rhs);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, lhs, rhs); }
                            // The same split as in the first phase. The low 6 bits times 16 go to
                            // S3, and the value shifted right 6 goes to S4, both taken from record
                            // S0's +2 halfword.
                            c.V1 = b.ReadU16(c.V0 + 2u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 2u, c.V1); }
                            c.T0 = b.ReadU32(c.SP + 32u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 32u, c.T0); }
                            old = c.V1;
                            c.V0 = c.V1 & 63u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)(63), c.V0, old); }
                            old = c.V0;
                            c.S3 = c.V0 << 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(19, 2, 4, c.S3, old); }
                            old = c.T0;
                            // The same signed below-22 test on the object+2236 halfword. It gates
                            // the S2-driven loads in this phase as well.
                            c.V0 = (int)c.T0 < 22 ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 8, (short)(22), c.V0, old); }
                            old = c.V1;
                            c.S4 = c.V1 >> 6;
                            if (Pgxp.CpuTracking) { PgxpCpu.Srl(20, 3, 6, c.S4, old); }
                            if ((c.V0) != (0u)) {
                                c.V0 = (uint)(short)b.ReadU16(c.S2 + 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 0u, c.V0); }
                                if ((c.S6) != (c.V0)) {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                    c.V0 = (uint)(short)b.ReadU16(c.S2 + 6u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S2 + 6u, c.V0); }
                                    // This phase passes a fixed 32 as the third argument instead
                                    // of FP, on every step.
                                    c.A2 = 32u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                    if ((c.S6) == (c.V0)) {
                                        c.S0 = 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                        c.A3 = (uint)(short)b.ReadU16(c.S2 + 8u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S2 + 8u, c.A3); }
                                        c.V1 = (uint)(short)b.ReadU16(c.S2 + 10u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 10u, c.V1); }
                                        c.T0 = b.ReadU32(c.SP + 40u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                                        // The eighth argument is the current record, the pointer
                                        // at GP+4552 plus S5, not record S0.
                                        lhs = c.A1;
                                        rhs = c.S5;
                                        c.V0 = (uint)(lhs + rhs);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 21, c.V0, lhs, rhs); }
                                        b.WriteU32(c.SP + 28u, c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                                        lhs = c.T0;
                                        rhs = c.V1;
                                        c.V1 = (uint)(lhs + rhs);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 3, c.V1, lhs, rhs); }
                                        c.T0 = b.ReadU32(c.SP + 56u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
                                        c.V0 = 2148794368u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                        old = c.V0;
                                        c.V0 = (uint)(c.V0 - 5576u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-5576), c.V0, old); }
                                    }
                                } else {
                                    c.A0 = 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                    c.S0 = 1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
                                    c.A3 = (uint)(short)b.ReadU16(c.S2 + 2u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.S2 + 2u, c.A3); }
                                    c.V1 = (uint)(short)b.ReadU16(c.S2 + 4u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S2 + 4u, c.V1); }
                                    c.T0 = b.ReadU32(c.SP + 40u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                                    lhs = c.A1;
                                    rhs = c.S5;
                                    c.V0 = (uint)(lhs + rhs);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 21, c.V0, lhs, rhs); }
                                    b.WriteU32(c.SP + 28u, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                                    lhs = c.T0;
                                    rhs = c.V1;
                                    c.V1 = (uint)(lhs + rhs);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 8, 3, c.V1, lhs, rhs); }
                                    c.T0 = b.ReadU32(c.SP + 56u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 56u, c.T0); }
                                    c.V0 = 2148794368u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    old = c.V0;
                                    c.V0 = (uint)(c.V0 - 5584u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-5584), c.V0, old); }
                                    c.A2 = 32u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                }
                                // Runs the table-driven load only after an S2 match set S0 to 1.
                                // The argument layout matches the first phase apart from the fixed
                                // 32.
                                if ((c.S0) != (0u)) {
                                    b.WriteU32(c.SP + 20u, c.S3);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20u, c.S3); }
                                    b.WriteU32(c.SP + 24u, c.S4);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 24u, c.S4); }
                                    b.WriteU32(c.SP + 16u, c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16u, c.V1); }
                                    lhs = c.T0;
                                    rhs = c.V0;
                                    c.V0 = (uint)(lhs + rhs);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs); }
                                    c.T0 = b.ReadU32(c.SP + 36u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 36u, c.T0); }
                                    c.A1 = b.ReadU32(c.V0 + 0u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 + 0u, c.A1); }
                                    lhs = c.T0;
                                    rhs = c.A3;
                                    c.A3 = (uint)(lhs + rhs);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 8, 7, c.A3, lhs, rhs); }
                                    c.RA = 2148261992u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                    Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                                }
                            }
                            // With no S2 match, or when the below-22 test fails, this loads from
                            // the second lookup's result with the raw object halfwords and A2 =
                            // 32.
                            if ((c.S0) != (0u)) {
                                c.V0 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            } else {
                                c.V0 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                c.A0 = 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                                c.V0 = b.ReadU32(c.GP + 4552u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.GP + 4552u, c.V0); }
                                c.A3 = b.ReadU32(c.SP + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 36u, c.A3); }
                                c.T0 = b.ReadU32(c.SP + 40u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 40u, c.T0); }
                                c.A2 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                                b.WriteU32(c.SP + 20u, c.S3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 20u, c.S3); }
                                b.WriteU32(c.SP + 24u, c.S4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 24u, c.S4); }
                                lhs = c.V0;
                                rhs = c.S5;
                                c.V0 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, lhs, rhs); }
                                b.WriteU32(c.SP + 16u, c.T0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 16u, c.T0); }
                                b.WriteU32(c.SP + 28u, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28u, c.V0); }
                                c.RA = 2148262048u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                Texture_LoadPmx__FPcT0iiiiiP12Draw_tPixMap(c, m);
                                c.V0 = 32u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            }
                            // As in the first phase, only step 32 calls ChangeTPage on the current
                            // record plus 6.
                            if ((c.S6) != (c.V0)) {
                                c.A1 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            } else {
                                c.A1 = 2u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                                c.A0 = b.ReadU32(c.GP + 4552u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.GP + 4552u, c.A0); }
                                lhs = c.A0;
                                rhs = c.S5;
                                c.A0 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 21, c.A0, lhs, rhs); }
                                old = c.A0;
                                c.A0 = (uint)(c.A0 + 6u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)(6), c.A0, old); }
                                c.RA = 2148262080u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                ChangeTPage__FPUsi(c, m);
                            }
                            // Bit 128 is set only when entry+8 was zero. Then S0 equals the
                            // current index, so the load used the current record's own fields.
                            c.T0 = b.ReadU32(c.SP + 48u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 48u, c.T0); }
                            if ((c.T0) == (0u)) {
                                c.V1 = b.ReadU32(c.GP + 4552u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.GP + 4552u, c.V1); }
                                lhs = c.S5;
                                rhs = c.V1;
                                c.V1 = (uint)(lhs + rhs);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 21, 3, c.V1, lhs, rhs); }
                                c.V0 = b.ReadU16(c.V1 + 14u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 14u, c.V0); }
                                old = c.V0;
                                c.V0 = c.V0 | 128u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(128), c.V0, old); }
                                b.WriteU16((c.V1 + 14u), (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 14u), c.V0); }
                            }
                        }
                    }
                }
                // Advances every cursor together: the record offset by 16, the running index by 1,
                // the entry pointer by 12, the step number by 1, and the halfword cursor by 2. The
                // new cursor value stays in T0 until the next loop top stores it to SP+60.
                old = c.S5;
                c.S5 = (uint)(c.S5 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, (short)(16), c.S5, old); }
                c.T0 = b.ReadU32(c.SP + 44u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 44u, c.T0); }
                old = c.S7;
                c.S7 = (uint)(c.S7 + 12u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, (short)(12), c.S7, old); }
                old = c.T0;
                c.T0 = (uint)(c.T0 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)(1), c.T0, old); }
                b.WriteU32(c.SP + 44u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 44u, c.T0); }
                c.T0 = b.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 60u, c.T0); }
                old = c.S6;
                c.S6 = (uint)(c.S6 + 1u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, (short)(1), c.S6, old); }
                old = c.T0;
                c.T0 = (uint)(c.T0 + 2u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, (short)(2), c.T0, old); }
            }
            // Reloads the saved registers from the same frame offsets the prologue used and
            // releases the 104 bytes. Nothing is returned in V0.
            c.RA = b.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 100u, c.RA); }
            c.FP = b.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 96u, c.FP); }
            c.S7 = b.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 92u, c.S7); }
            c.S6 = b.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 88u, c.S6); }
            c.S5 = b.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 84u, c.S5); }
            c.S4 = b.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 80u, c.S4); }
            c.S3 = b.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 76u, c.S3); }
            c.S2 = b.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 72u, c.S2); }
            c.S1 = b.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
            c.S0 = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
            old = c.SP;
            c.SP = (uint)(c.SP + 104u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(104), c.SP, old); }
        }
    }
}
