/*
 * Handles one input value for a menu item that edits a null-terminated text buffer by way of a
 * grid of character cells. The word that A2 points to selects the action. Values 512, 1024, 2048
 * and 4096 move a cursor made of a row halfword at +36 and a column halfword at +34, wrapping at
 * the edges. Value 2 applies the selected cell to the buffer: it appends a byte, deletes the last
 * one, or calls CheckForCheats__FPc. Most handled paths play a sound through
 * AudioCmn_PlayFESFX__Fi and write a result word back through A2. Every path then moves the cursor
 * off cells holding 45 and passes the buffer to
 * Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
namespace Recompiled;
public static partial class nfs4_front {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void ProcessInput__17tUserNameMenuItem7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // All loads and stores go through this PSMemory view of m.
        var b = (PSMemory)m;
        // The function uses a 32-byte stack frame, and there is exactly one exit, at the end after
        // L13. The old SP is kept only so the PGXP tracker can record the adjustment.
        var ___saved_sp = c.SP;
        c.SP = c.SP - 32;
        // Each `if (Pgxp.CpuTracking)` line mirrors the operation just above it into the PGXP
        // tracker. Those calls receive register numbers and values, not c, so they do not decide
        // any branch here.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -32, c.SP, ___saved_sp); }
        // S0, S1 and RA are saved at SP+16, +20 and +24 because the calls below overwrite them.
        // The epilogue reloads them from the same slots.
        b.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        b.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        // S1 keeps the A2 pointer across the calls. The input value is read through it here, and
        // the result word is later written through it.
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        b.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 24, c.RA); }
        // V1 now holds the input value that every dispatch comparison below tests.
        c.V1 = (uint)b.ReadU32(c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1, c.V1); }
        c.V0 = 1024;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        if (c.V1 == c.V0) { c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        
        } else {
            c.S0 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            var _armCmp_t0 = c.V1;
            // Values above 1024 are tested against 2048 and 4096; values below it are tested
            // against 2 and 512. Any other value jumps to L12 without touching the buffer or the
            // result word.
            c.V0 = ((int)c.V1 < 1025) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, (short)1025, c.V0, _armCmp_t0); }
            if (c.V0 == 0) { c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            
            } else {
                c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Value 2 goes to L4, which applies the selected cell to the buffer.
                if (c.V1 == c.V0) { c.V0 = 512;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L4;
                }
                c.V0 = 512;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Value 512 reaches L0 with V0 = 512, so L0 takes its equal arm and decrements the
                // row.
                if (c.V1 != c.V0) goto L12;
                goto L0;
            }
            c.V0 = 2048;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Value 2048 goes to L2 and value 4096 goes to L3; both change the column.
            if (c.V1 == c.V0) { c.V0 = 4096;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                goto L2;
            }
            c.V0 = 4096;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) goto L12;
            goto L3;
        }
        c.V0 = 512;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        L0:
        if (c.V1 != c.V0) { c.V1 = (uint)(2147811328L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        
        } else {
            c.V1 = (uint)(2147811328L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The row is decremented. Shifting the stored 16-bit result left by 16 exposes its
            // sign: for example, row 0 becomes 0xFFFF, the shift makes it negative, and the row
            // wraps.
            c.V0 = (uint)b.ReadU16(c.S0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 36, c.V0); }
            var _prevReg = c.V0;
            c.V0 = _prevReg - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _prevReg); }
            b.WriteU16(c.S0 + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 36, c.V0); }
            var _shlTmp = c.V0;
            c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp); }
            if ((int)c.V0 >= 0) { c.A0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                goto L1;
            }
            c.A0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            // On wrap, the row becomes one less than the global halfword at base + 11840. The
            // increment path uses that same halfword as its exclusive upper bound.
            c.V0 = (uint)(2147811328L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = (uint)b.ReadU16(c.V0 + 11840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V0 + 11840, c.V0); }
            var _prevReg_d0 = c.V0;
            c.V0 = _prevReg_d0 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _prevReg_d0); }
            b.WriteU16(c.S0 + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 36, c.V0); }
            goto L1;
        }
        // The row is incremented and the sign-extended result is compared with the global bound.
        // Reaching the bound resets the row to 0; for example, with a bound of 4, row 3 becomes 4,
        // fails `4 < 4`, and is stored as 0.
        c.V0 = (uint)b.ReadU16(c.S0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 36, c.V0); }
        c.V1 = (uint)(short)b.ReadU16(c.V1 + 11840);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V1 + 11840, c.V1); }
        var _prevReg_d1 = c.V0;
        c.V0 = _prevReg_d1 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, _prevReg_d1); }
        b.WriteU16(c.S0 + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 36, c.V0); }
        var _shlTmp_d0 = c.V0;
        c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp_d0); }
        var _signExt_rt0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _signExt_rt0); }
        var _cmpA0 = c.V0;
        var _cmpB0 = c.V1;
        c.V0 = ((int)_cmpA0 < (int)_cmpB0) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, _cmpA0, _cmpB0); }
        // A0 = 4 selects the sound for the increment path, and the decrement path uses 3. Both
        // paths continue at L1.
        if (c.V0 != 0) { c.A0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        
        } else {
            c.A0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            b.WriteU16(c.S0 + 36, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 36, 0); }
        }
        // L1 plays the sound in A0. A negative column at +34 is then clamped to 0, and the result
        // word 1 is stored at L11.
        L1:
        c.RA = (uint)(2147614560L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // RA is set to a constant before each call to mirror the return address the call would
        // leave. The call itself is a direct C# call that returns here.
        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
        c.V0 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
        if ((int)c.V0 >= 0) { c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            goto L11;
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        b.WriteU16(c.S0 + 34, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 34, 0); }
        goto L11;
        // L2 (value 2048) decrements the column. If the result is negative, the column wraps to 5,
        // and sound 3 plays at L9.
        L2:
            c.V0 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
            var _prevReg_d2 = c.V0;
            c.V0 = _prevReg_d2 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, _prevReg_d2); }
            b.WriteU16(c.S0 + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
            var _shlTmp_d1 = c.V0;
            c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp_d1); }
            if ((int)c.V0 >= 0) { c.A0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                goto L9;
            }
            c.A0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.V0 = 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU16(c.S0 + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
        goto L9;
        // L3 (value 4096) increments the column, and a value of 6 or more resets it to 0, so the
        // column stays in 0..5. Sound 4 plays and the result word 1 is stored right away.
        L3:
            c.V0 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
            var _prevReg_d3 = c.V0;
            c.V0 = _prevReg_d3 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, _prevReg_d3); }
            b.WriteU16(c.S0 + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
            var _shlTmp_d2 = c.V0;
            c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp_d2); }
            var _signExt_rt1 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _signExt_rt1); }
            var _armCmp_t1 = c.V0;
            c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)6, c.V0, _armCmp_t1); }
            if (c.V0 == 0) { b.WriteU16(c.S0 + 34, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 34, 0); }
            }
            c.A0 = 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = (uint)(2147614672L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
            // The cell under the cursor is at S0 + 38 + row*9 + column, with row*9 formed as
            // (row<<3)+row. For example, row 2 and column 3 give offset 38 + 21 = 59.
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 36, c.A0); }
            c.A1 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 34, c.A1); }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
            var _mulImm = c.A0;
            c.V1 = c.A0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 3, c.V1, _mulImm); }
            var _mulSum = c.V1;
            var _mulRb = c.A0;
            c.A0 = _mulSum + _mulRb;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, _mulSum, _mulRb); }
            var _addSum = c.V0;
            var _addRb = c.A0;
            c.V0 = _addSum + _addRb;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _addSum, _addRb); }
            var _addBase = c.S0;
            var _addOff = c.V0;
            c.V0 = _addBase + _addOff;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, _addBase, _addOff); }
            c.V1 = (uint)b.ReadU8(c.V0 + 38);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 45;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // If the landed cell is not 45, the path goes straight to L13, because L12's leftward
            // scan would not move the cursor.
            if (c.V1 != c.V0) { c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                goto L13;
            }
            c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
            // A0 = 45 is the skip value, and V1 = row*9 stays fixed because the loop only changes
            // the column.
            c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
            var _prevReg_d4 = c.A1;
            c.V0 = _prevReg_d4 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, 1, c.V0, _prevReg_d4); }
            // This loop stores each candidate column, wraps 6 to 0, and rereads the cell. It stops
            // at the first cell that is not 45, leaving the stored column in A1. Interrupts.Poll
            // runs on each pass so pending interrupts are serviced during the scan.
            while (true) {
            Interrupts.Poll(c, m);
            b.WriteU16(c.S0 + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
            var _shlTmp_d3 = c.V0;
            c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp_d3); }
            var _signExt_rt2 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, _signExt_rt2); }
            var _armCmp_t2 = c.V0;
            c.V0 = ((int)c.V0 < 6) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)6, c.V0, _armCmp_t2); }
            if (c.V0 == 0) { b.WriteU16(c.S0 + 34, (ushort)0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 34, 0); }
            }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
            var _addSum_d0 = c.V0;
            var _addRb_d0 = c.V1;
            c.V0 = _addSum_d0 + _addRb_d0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _addSum_d0, _addRb_d0); }
            var _addBase_d0 = c.S0;
            var _addOff_d0 = c.V0;
            c.V0 = _addBase_d0 + _addOff_d0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, _addBase_d0, _addOff_d0); }
            c.V0 = (uint)b.ReadU8(c.V0 + 38);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A1 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 34, c.A1); }
            if (c.V0 != c.A0) break;
            var _prevReg_d5 = c.A1;
            c.V0 = _prevReg_d5 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, 1, c.V0, _prevReg_d5); }
            }
            // Control then reaches L12, which reloads row, column and cell from memory. Since the
            // loop stopped on a cell other than 45, the cursor does not move again there.
            var _prevReg_d6 = c.A1;
            c.V0 = _prevReg_d6 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, 1, c.V0, _prevReg_d6); }
        goto L12;
        // L4 (value 2) takes strlen of the buffer whose pointer is at +28, giving the length in
        // V0. It then reads the selected cell into A1 using the same row*9 + column indexing.
        L4:
            c.A0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
            c.RA = (uint)(2147614812L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.strlen(c, m);
            c.A1 = (uint)(short)b.ReadU16(c.S0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 36, c.A1); }
            c.V1 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 34, c.V1); }
            var _mulImm_d0 = c.A1;
            c.A0 = c.A1 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 5, 3, c.A0, _mulImm_d0); }
            var _mulSum_d0 = c.A0;
            var _mulRb_d0 = c.A1;
            c.A0 = _mulSum_d0 + _mulRb_d0;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, _mulSum_d0, _mulRb_d0); }
            var _addSum_d1 = c.V1;
            var _addRb_d1 = c.A0;
            c.V1 = _addSum_d1 + _addRb_d1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 4, c.V1, _addSum_d1, _addRb_d1); }
            var _addBase_d1 = c.S0;
            var _addOff_d1 = c.V1;
            c.V1 = _addBase_d1 + _addOff_d1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 16, 3, c.V1, _addBase_d1, _addOff_d1); }
            c.A1 = (uint)b.ReadU8(c.V1 + 38);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(5); }
            c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
            var _prevReg_d7 = c.A1;
            // Subtracting 35 and testing unsigned < 2 matches only cells 35 and 36. Smaller cells
            // wrap to huge values; for example, 34 - 35 = 0xFFFFFFFF, which fails the test.
            c.V0 = _prevReg_d7 - 35;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -35, c.V0, _prevReg_d7); }
            var _armCmp_t3 = c.V0;
            c.V0 = (c.V0 < 2) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, _armCmp_t3); }
            if (c.V0 == 0) { var _shlTmp_d4 = c.V1;
                c.V0 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, _shlTmp_d4); }
            
            } else {
                var _shlTmp_d5 = c.V1;
                c.V0 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 16, c.V0, _shlTmp_d5); }
                var _signExt_rt3 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, _signExt_rt3); }
                // For cells 35 and 36, a sign-extended length of 0 or less leaves the buffer alone
                // and plays no sound. The path then goes to L10, which stores result word 1.
                if ((int)c.V1 <= 0) { c.A0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                    goto L10;
                }
                c.A0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
                var _addSum_d2 = c.V1;
                var _addRb_d2 = c.V0;
                c.V0 = _addSum_d2 + _addRb_d2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, _addSum_d2, _addRb_d2); }
                // With a length greater than 0, buffer[length-1] is cleared, dropping the last
                // byte. Sound 21 then plays at L9 and result word 1 is stored.
                b.WriteU8(c.V0 - 1, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 1, 0); }
                goto L9;
            }
            var _maskTmp = c.A1;
            c.A0 = _maskTmp & 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 5, (ushort)255, c.A0, _maskTmp); }
            c.V0 = 33;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.A0 == c.V0) { c.V0 = 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            
            } else {
                c.V0 = 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.A0 != c.V0) { c.V0 = 38;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    goto L5;
                }
                c.V0 = 38;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // CheckForCheats__FPc receives the buffer pointer in A0 and returns its answer in V0.
            c.A0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
            c.RA = (uint)(2147614928L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CheckForCheats__FPc(c, m);
            // A nonzero answer sets buffer[0] to 0, leaving an empty string. The path then goes to
            // L12 with no sound, and the result word keeps its input value of 2.
            if (c.V0 == 0) { c.V0 = (uint)(2147811328L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            
            } else {
                c.V0 = (uint)(2147811328L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
                b.WriteU8(c.V0, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, 0); }
                goto L12;
            }
            // A zero answer follows a pointer chain from the global at base + 6568, through +4, to
            // a word. Bit 256 of that word picks the result: 16 when the bit is set, 8192 when it
            // is clear.
            c.V0 = (uint)b.ReadU32(c.V0 + 6568);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 6568, c.V0); }
            c.V0 = (uint)b.ReadU32(c.V0 + 4);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 4, c.V0); }
            c.V0 = (uint)b.ReadU32(c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            var _maskTmp_d0 = c.V0;
            c.V0 = c.V0 & 256;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)256, c.V0, _maskTmp_d0); }
            // Both arms load 16 because of the delay slot; the bit-clear arm then overwrites it
            // with 8192. Either value is stored through S1, and sound 1 plays at L7.
            if (c.V0 != 0) { c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            
            } else {
                c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V0 = 8192;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            b.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
            goto L7;
        L5:
            if (c.A0 == c.V0) { c.V0 = 94;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            
            } else {
                c.V0 = 94;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.A0 != c.V0) goto L6;
            }
            // The length is compared with the signed halfword limit at +32. If the length is below
            // the limit, byte 32 and a terminator are written and sound 21 plays; otherwise sound
            // 1 plays at L7. Neither outcome writes the result word.
            var _shlTmp_d6 = c.V1;
            c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, _shlTmp_d6); }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 32, c.V0); }
            var _signExt_rt4 = c.V1;
            c.A1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 3, 16, c.A1, _signExt_rt4); }
            var _cmpA1 = c.A1;
            var _cmpB1 = c.V0;
            c.V0 = ((int)_cmpA1 < (int)_cmpB1) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, _cmpA1, _cmpB1); }
            if (c.V0 == 0) { c.V1 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                goto L7;
            }
            c.V1 = 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // For example, with limit 8 and length 7, byte 32 goes to index 7 and the terminator
            // to index 8. A length of 8 is rejected.
            c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
            var _addSum_d3 = c.V0;
            var _addRb_d3 = c.A1;
            c.V0 = _addSum_d3 + _addRb_d3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 5, c.V0, _addSum_d3, _addRb_d3); }
            b.WriteU8(c.V0, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.V1); }
            c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
            c.A0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            var _addSum_d4 = c.A1;
            var _addRb_d4 = c.V0;
            c.V0 = _addSum_d4 + _addRb_d4;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 5, 2, c.V0, _addSum_d4, _addRb_d4); }
            b.WriteU8(c.V0 + 1, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 1, 0); }
            c.RA = (uint)(2147615072L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            goto L12;
        // L6 appends any other cell byte, still held in A1, under the same +32 limit. A full
        // buffer sets A0 = 21, which L7 immediately overwrites with 1 before playing the sound.
        L6:
            var _shlTmp_d7 = c.V1;
            c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 16, c.V1, _shlTmp_d7); }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 32, c.V0); }
            var _signExt_rt5 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 16, c.V1, _signExt_rt5); }
            var _cmpA2 = c.V1;
            var _cmpB2 = c.V0;
            c.V0 = ((int)_cmpA2 < (int)_cmpB2) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 3, 2, c.V0, _cmpA2, _cmpB2); }
            if (c.V0 != 0) { c.A0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                goto L8;
            }
            c.A0 = 21;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        // L7 plays sound 1 and goes to L12 without writing the result word.
        L7:
            c.A0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = (uint)(2147615112L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
            goto L12;
        // L8 writes the cell byte at buffer[length] and 0 at buffer[length+1]. It then falls into
        // L9, which plays sound 21 and stores result word 1.
        L8:
            c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
            var _addSum_d5 = c.V0;
            var _addRb_d5 = c.V1;
            c.V0 = _addSum_d5 + _addRb_d5;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _addSum_d5, _addRb_d5); }
            b.WriteU8(c.V0, (byte)c.A1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0, c.A1); }
            c.V0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 28, c.V0); }
            var _addSum_d6 = c.V1;
            var _addRb_d6 = c.V0;
            c.V0 = _addSum_d6 + _addRb_d6;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, _addSum_d6, _addRb_d6); }
            b.WriteU8(c.V0 + 1, (byte)0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 1, 0); }
        // L9 plays the sound already in A0 (3, 21 or 4). L10 then sets V0 = 1, and L11 stores V0
        // through S1; L11 is also entered from the row-change paths.
        L9:
            c.RA = (uint)(2147615160L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
        L10:
            c.V0 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        L11:
            b.WriteU32(c.S1, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1, c.V0); }
        
        // L12 runs after every action. If the cursor cell is 45, it moves the column left until it
        // finds a different cell, so the cursor never rests on a 45.
        L12:
            c.A0 = (uint)(short)b.ReadU16(c.S0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.S0 + 36, c.A0); }
            c.A1 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 34, c.A1); }
            c.V0 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
            var _mulImm_d1 = c.A0;
            c.V1 = c.A0 << 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 4, 3, c.V1, _mulImm_d1); }
            var _mulSum_d1 = c.V1;
            var _mulRb_d1 = c.A0;
            c.A0 = _mulSum_d1 + _mulRb_d1;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 3, 4, c.A0, _mulSum_d1, _mulRb_d1); }
            var _addSum_d7 = c.V0;
            var _addRb_d7 = c.A0;
            c.V0 = _addSum_d7 + _addRb_d7;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, _addSum_d7, _addRb_d7); }
            var _addBase_d2 = c.S0;
            var _addOff_d2 = c.V0;
            c.V0 = _addBase_d2 + _addOff_d2;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, _addBase_d2, _addOff_d2); }
            c.V1 = (uint)b.ReadU8(c.V0 + 38);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 45;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // A2 = 5 is the wrap target used when the leftward scan goes below column 0.
            if (c.V1 != c.V0) { c.A2 = 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            
            } else {
                c.A2 = 5;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.V1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 4, c.V1); }
                c.A0 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                var _prevReg_d8 = c.A1;
                c.V0 = _prevReg_d8 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, _prevReg_d8); }
                // Each pass stores the candidate column, replaces a negative column with 5, and
                // rereads the cell. The loop stops at the first cell that is not 45, and it polls
                // interrupts the same way the forward scan does.
                while (true) {
            Interrupts.Poll(c, m);
            b.WriteU16(c.S0 + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 34, c.V0); }
                    var _shlTmp_d8 = c.V0;
                    c.V0 = c.V0 << 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, _shlTmp_d8); }
                    if ((int)c.V0 < 0) { b.WriteU16(c.S0 + 34, (ushort)c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(6, c.S0 + 34, c.A2); }
                    }
                    c.V0 = (uint)(short)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 34, c.V0); }
                    var _addSum_d8 = c.V0;
                    var _addRb_d8 = c.V1;
                    c.V0 = _addSum_d8 + _addRb_d8;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, _addSum_d8, _addRb_d8); }
                    var _addBase_d3 = c.S0;
                    var _addOff_d3 = c.V0;
                    c.V0 = _addBase_d3 + _addOff_d3;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 16, 2, c.V0, _addBase_d3, _addOff_d3); }
                    c.V0 = (uint)b.ReadU8(c.V0 + 38);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = (uint)b.ReadU16(c.S0 + 34);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, c.S0 + 34, c.A1); }
                    if (c.V0 != c.A0) break;
                    var _prevReg_d9 = c.A1;
                    c.V0 = _prevReg_d9 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, _prevReg_d9); }
                }
                var _prevReg_d10 = c.A1;
                c.V0 = _prevReg_d10 - 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 5, -1, c.V0, _prevReg_d10); }
            }
        // L13 passes the buffer pointer at +28 to
        // Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc on every path.
        L13:
            c.A0 = (uint)b.ReadU32(c.S0 + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 28, c.A0); }
            c.RA = (uint)(2147615288L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Stattool_LansaTrosUpperLowerStringConverterForRecords__FPc(c, m);
            // The epilogue restores RA, S1 and S0 from their frame slots and releases the 32-byte
            // frame.
            c.RA = (uint)b.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
            c.S1 = (uint)b.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
            c.S0 = (uint)b.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
            var _prevReg_d11 = c.SP;
            c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, _prevReg_d11); }
    }
}
