/*
 * Runs a retry sequence driven by the signed low halves of three integer arguments. It builds
 * three blocks in a 1536-byte stack frame: one at SP+16 filled by __12tDialogYesNo, and two screen
 * blocks at SP+184 and SP+1344. It then shows a waiting dialog reached through a global pointer
 * and calls func_80035580 up to three times until it returns zero. On a nonzero result it formats
 * an error text from a table, shows it and runs the SP+16 block through Run__18tDialogInteractive,
 * whose answer decides whether the whole sequence starts again. Every register step works on the
 * shared CpuContext and PSMemory and is echoed to PgxpCpu when Pgxp.CpuTracking is on, and the
 * method returns the last func_80035580 result in V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_front {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SavePinkSlipsCarsWithErrorDialogs__Fsss_Orig(CpuContext c, IMemory mem) {
        // The cast assumes mem is a PSMemory; any other IMemory throws InvalidCastException here,
        // before SP or any register has changed.
        PSMemory m = (PSMemory)mem;

        // SavePinkSlipsCarsWithErrorDialogs__Fsss_Orig()
        uint sp_1 = c.SP;
        // Reserves a 1536-byte frame: the saved registers go to SP+1496..SP+1532, and the space
        // below holds the three blocks and two text buffers used later. Every SP-relative address
        // in the method depends on this offset, and the epilogue adds the same 1536 back.
        c.SP = c.SP - 1536;
        if (Pgxp.CpuTracking) {
            // Each Pgxp block repeats the step it follows for the tracker, passing the new value
            // and, for arithmetic, the source value captured just before it was overwritten;
            // leaving one out would let the tracked state drift from the CpuContext.
            PgxpCpu.Addi((byte)PgxpRegs.Sp, (byte)PgxpRegs.Sp, (short)(-1536), c.SP, sp_1);
        }
        
        // Saves S2 before it is reused for the first argument; the nine saved registers S0–S7 and
        // FP, plus RA, are restored in the epilogue from these same offsets.
        m.WriteU32(c.SP + 1504, c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S2, c.SP + 1504, c.S2);
        }
        
        // The incoming arguments move into saved registers so they survive the many calls: A0 goes
        // to S2, A2 to S1 and A1 to FP.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.S2, (byte)PgxpRegs.A0, c.S2);
        }
        
        // A0 points at the block at SP+16 that __12tDialogYesNo fills in; the same address is
        // later given to Run__18tDialogInteractive and, at the very end, to ___7tScreen.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, 16, c.A0, c.SP);
        }
        
        m.WriteU32(c.SP + 1500, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S1, c.SP + 1500, c.S1);
        }
        
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.S1, (byte)PgxpRegs.A2, c.S1);
        }
        
        m.WriteU32(c.SP + 1528, c.FP);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Fp, c.SP + 1528, c.FP);
        }
        
        c.FP = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.Fp, (byte)PgxpRegs.A1, c.FP);
        }
        
        // RA is saved here because each call below is preceded by loading RA with a new fixed
        // value.
        m.WriteU32(c.SP + 1532, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Ra, c.SP + 1532, c.RA);
        }
        
        m.WriteU32(c.SP + 1524, c.S7);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S7, c.SP + 1524, c.S7);
        }
        
        m.WriteU32(c.SP + 1520, c.S6);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S6, c.SP + 1520, c.S6);
        }
        
        m.WriteU32(c.SP + 1516, c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S5, c.SP + 1516, c.S5);
        }
        
        m.WriteU32(c.SP + 1512, c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S4, c.SP + 1512, c.S4);
        }
        
        m.WriteU32(c.SP + 1508, c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S3, c.SP + 1508, c.S3);
        }
        
        m.WriteU32(c.SP + 1496, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.S0, c.SP + 1496, c.S0);
        }
        
        c.RA = 2147703152u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
        }
        
        __12tDialogYesNo(c, m);
        
        uint sp_82 = c.SP;
        // S0 holds the base of the block at SP+184; the stores that follow mix S0-relative and
        // SP-relative offsets into it, so SP+280 is S0+96, SP+296 is S0+112 and SP+332 is S0+148.
        c.S0 = c.SP + 184;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.S0, (byte)PgxpRegs.Sp, (short)(184), c.S0, sp_82);
        }
        
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S0, c.A0);
        }
        
        c.RA = 2147703164u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
        }
        __7tScreen(c, m);
        
        // S6 carries the answer of Run__18tDialogInteractive and is tested by the outer loop
        // condition; the zero start value only matters until the first answer is stored, since the
        // no-error path leaves by break.
        c.S6 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.S6, (byte)PgxpRegs.Zero, c.S6);
        }
        
        // S3 is a fixed base whose word at +6568 is read as a pointer, called P below; P is
        // reloaded from memory before each use instead of being kept in a register.
        c.S3 = 2147811328u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((byte)PgxpRegs.S3, c.S3);
        }
        
        uint sp_84 = c.SP;
        // S4 is the base of the block at SP+1344, which is rebuilt on every pass of the outer
        // loop.
        c.S4 = c.SP + 1344;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.S4, (byte)PgxpRegs.Sp, (short)(1344), c.S4, sp_84);
        }
        
        uint s2_9 = c.S2;
        // The shift-left then arithmetic-shift-right pair keeps only the low 16 bits of the first
        // argument, sign-extended; for example 0x0001FFFE becomes -2 in S5, and 0x00000002 stays
        // 2.
        c.V0 = c.S2 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll((byte)PgxpRegs.V0, (byte)PgxpRegs.S2, 16, c.V0, s2_9);
        }
        
        uint v0_122 = c.V0;
        c.S5 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra((byte)PgxpRegs.S5, (byte)PgxpRegs.V0, 16, c.S5, v0_122);
        }
        
        uint s1_9 = c.S1;
        // S7 keeps the third argument's low half in its top 16 bits; each retry turns it back into
        // a signed 16-bit value with an arithmetic shift right by 16.
        c.S7 = c.S1 << 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll((byte)PgxpRegs.S7, (byte)PgxpRegs.S1, 16, c.S7, s1_9);
        }
        
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
        }
        
        uint v0_123 = c.V0;
        c.V0 = c.V0 + 1448;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1448), c.V0, v0_123);
        }
        
        // The word at offset 96 of the SP+184 block is stored three times in this setup, with
        // base+1448, base+1256 and base+1064; only base+1064 remains.
        m.WriteU32(c.SP + 280, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 280, c.V0);
        }
        
        c.V0 = 288u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        // The other fields of the SP+184 block are set one by one: words at +112, +120, +132 and
        // +148 are cleared, halfwords from +102 to +136 are cleared, then +128 gets 288, +100 gets
        // 0xFFFF and +140 gets 128.
        m.WriteU32(c.SP + 296, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 296, 0u);
        }
        
        m.WriteU16(c.SP + 294, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 294, 0u);
        }
        
        m.WriteU16(c.SP + 314, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 314, 0u);
        }
        
        m.WriteU16(c.SP + 310, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 310, 0u);
        }
        
        m.WriteU16(c.SP + 308, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 308, 0u);
        }
        
        m.WriteU16(c.SP + 292, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 292, 0u);
        }
        
        m.WriteU16(c.SP + 290, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 290, 0u);
        }
        
        m.WriteU16(c.SP + 288, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 288, 0u);
        }
        
        m.WriteU16(c.SP + 286, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 286, 0u);
        }
        
        m.WriteU16(c.S0 + 128, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.V0, c.S0 + 128, c.V0);
        }
        
        c.V0 = 0xFFFFFFFF;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        // Only the low 16 bits of V0 are written, so the halfword at +100 becomes 0xFFFF, which
        // reads as -1 when taken as signed.
        m.WriteU16(c.S0 + 100, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.V0, c.S0 + 100, c.V0);
        }
        
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
        }
        
        uint v0_124 = c.V0;
        c.V0 = c.V0 + 1256;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1256), c.V0, v0_124);
        }
        
        m.WriteU32(c.SP + 280, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 280, c.V0);
        }
        
        c.V0 = 128u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        m.WriteU16(c.SP + 320, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 320, 0u);
        }
        
        m.WriteU32(c.SP + 304, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 304, 0u);
        }
        
        m.WriteU32(c.SP + 332, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 332, 0u);
        }
        
        m.WriteU32(c.SP + 316, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 316, 0u);
        }
        
        m.WriteU32(c.SP + 304, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 304, 0u);
        }
        
        m.WriteU32(c.S0 + 140, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.S0 + 140, c.V0);
        }
        
        c.V0 = 2147549184u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
        }
        
        uint v0_125 = c.V0;
        c.V0 = c.V0 + 1064;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1064), c.V0, v0_125);
        }
        
        uint sp_94 = c.SP;
        // V1 addresses the SP+16 block again: its words at +160 and +164 get 658 and 659, the
        // halfword at +136 gets 1, and the halfword at +100 gets the low half of the first
        // argument.
        c.V1 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.V1, (byte)PgxpRegs.Sp, (short)(16), c.V1, sp_94);
        }
        
        m.WriteU32(c.SP + 280, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 280, c.V0);
        }
        
        c.V0 = 658u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        m.WriteU32(c.V1 + 160, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.V1 + 160, c.V0);
        }
        
        c.V0 = 659u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        m.WriteU32(c.V1 + 164, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw((byte)PgxpRegs.V0, c.V1 + 164, c.V0);
        }
        
        c.V0 = 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
        }
        
        m.WriteU16(c.V1 + 136, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.V0, c.V1 + 136, c.V0);
        }
        
        m.WriteU16(c.V1 + 100, (ushort)c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh((byte)PgxpRegs.S2, c.V1 + 100, c.S2);
        }
        
        // The outer loop runs the whole sequence, from the waiting dialog through the retries,
        // again while the last Run__18tDialogInteractive answer in S6 is nonzero; a zero result
        // from func_80035580 leaves it through a break instead.
        do {
            // Interrupts.Poll runs at the top of every loop pass in this method, so pending
            // interrupts get a chance to run while the code waits on memory words.
            Interrupts.Poll(c, m);
            
            // The dialog shown lives at P+720, with P freshly read from S3+6568.
            c.A0 = m.ReadU32(c.S3 + 6568);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
            }
            
            uint a0_110 = c.A0;
            c.A0 = c.A0 + 720;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.A0, (short)(720), c.A0, a0_110);
            }
            
            c.RA = 2147703348u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }
            Display__11tDialogBase(c, m);
            
            // Waits until the word at P+852 equals exactly 1: the XOR with 1 yields zero only for
            // that value, so 0, 2 or any other value keeps the loop calling func_80013894 with A0
            // = P.
            while (true) {
                Interrupts.Poll(c, m);
                
                c.A0 = m.ReadU32(c.S3 + 6568);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
                }
                
                c.V0 = m.ReadU32(c.A0 + 852);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.V0, c.A0 + 852, c.V0);
                }
                
                uint v0_126 = c.V0;
                c.V0 = c.V0 ^ 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (ushort)(1), c.V0, v0_126);
                }
                
                if (c.V0 == 0u) {
                    break;
                }
                
                c.RA = 2147703384u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }
                
                func_80013894(c, m);
                
            }
            
            // S0 now counts the calls to func_80035580 in the retry loop below.
            c.S0 = 0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move((byte)PgxpRegs.S0, (byte)PgxpRegs.Zero, c.S0);
            }
        
        
            c.RA = 2147703400u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            // One more func_80013894 call after the wait ends, with A0 still holding P from the
            // last read inside the loop.
            func_80013894(c, m);

            c.A0 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S4, c.A0);
            }
        
            c.RA = 2147703408u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            // Builds the SP+1344 block and then fills it with the same field layout as the SP+184
            // block above, differing only in the text and position fields set afterwards.
            __7tScreen(c, m);
            
            uint s5_32 = c.S5;
            // The TextSys_Word__Fi argument is S5 + 631, for example 633 when the first argument's
            // low half is 2; its result is stored at S4+144 (SP+1488).
            c.A0 = c.S5 + 631;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.S5, (short)(631), c.A0, s5_32);
            }
            
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
            }
            
            uint v0_127 = c.V0;
            c.V0 = c.V0 + 1448;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1448), c.V0, v0_127);
            }
            
            // As in the SP+184 block, offset 96 is written three times here and keeps base+1064.
            m.WriteU32(c.SP + 1440, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 1440, c.V0);
            }
            
            c.V0 = 288u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
            }
            
            m.WriteU32(c.SP + 1456, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 1456, 0u);
            }
            
            m.WriteU16(c.SP + 1454, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1454, 0u);
            }
            
            m.WriteU16(c.SP + 1474, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1474, 0u);
            }
            
            m.WriteU16(c.SP + 1470, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1470, 0u);
            }
            
            m.WriteU16(c.SP + 1468, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1468, 0u);
            }
            
            m.WriteU16(c.SP + 1452, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1452, 0u);
            }
            
            m.WriteU16(c.SP + 1450, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1450, 0u);
            }
            
            m.WriteU16(c.SP + 1448, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1448, 0u);
            }
            
            m.WriteU16(c.SP + 1446, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1446, 0u);
            }
            
            m.WriteU16(c.S4 + 128, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.V0, c.S4 + 128, c.V0);
            }
            
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
            }
            
            m.WriteU16(c.S4 + 100, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.V0, c.S4 + 100, c.V0);
            }
            
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
            }
            
            uint v0_128 = c.V0;
            c.V0 = c.V0 + 1256;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1256), c.V0, v0_128);
            }
            
            m.WriteU32(c.SP + 1440, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 1440, c.V0);
            }
            
            c.V0 = 128u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
            }
            
            m.WriteU16(c.SP + 1480, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1480, 0u);
            }
            
            m.WriteU32(c.SP + 1464, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 1464, 0u);
            }
            
            m.WriteU32(c.SP + 1492, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 1492, 0u);
            }
            
            m.WriteU32(c.SP + 1476, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 1476, 0u);
            }
            
            m.WriteU32(c.SP + 1464, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.Zero, c.SP + 1464, 0u);
            }
            
            m.WriteU32(c.S4 + 140, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.V0, c.S4 + 140, c.V0);
            }
            
            c.V0 = 2147549184u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui((byte)PgxpRegs.V0, c.V0);
            }
            
            uint v0_129 = c.V0;
            c.V0 = c.V0 + 1064;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (short)(1064), c.V0, v0_129);
            }
            
            m.WriteU32(c.SP + 1440, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 1440, c.V0);
            }
            
            c.RA = 2147703532u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            nfs4_nfs4.TextSys_Word__Fi(c, m);

            c.A0 = c.S4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S4, c.A0);
            }
            
            m.WriteU32(c.SP + 1488, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw((byte)PgxpRegs.V0, c.SP + 1488, c.V0);
            }
            
            // Fields +124 and +126 of the SP+1344 block become 0 and 50; the error path later
            // stores 0 and -60 at the same offsets of the SP+184 block.
            c.V0 = 50u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
            }
            
            m.WriteU16(c.SP + 1468, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 1468, 0u);
            }
            
            m.WriteU16(c.SP + 1470, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh((byte)PgxpRegs.V0, c.SP + 1470, c.V0);
            }
        
            c.RA = 2147703556u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            // A0 still holds S4 from the move before the store, so this shows the SP+1344 block.
            Display__11tDialogBase(c, m);

            // Waits until the word at S4+132 (SP+1476), cleared during setup, becomes exactly 1,
            // calling func_80013894 with A0 = P on each pass; this method never writes 1 there, so
            // the loop ends only when other code does.
            while (true) {
                Interrupts.Poll(c, m);
                
                c.V0 = m.ReadU32(c.SP + 1476);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.V0, c.SP + 1476, c.V0);
                }
                
                uint v0_130 = c.V0;
                c.V0 = c.V0 ^ 1u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (ushort)(1), c.V0, v0_130);
                }
                
                if (c.V0 == 0u) {
                    break;
                }
                
                c.A0 = m.ReadU32(c.S3 + 6568);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
                }
                
                c.RA = 2147703588u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }
                
                func_80013894(c, m);
                
            }
            
            // A final func_80013894 call with a freshly read P after this wait, matching the extra
            // call after the first wait.
            c.A0 = m.ReadU32(c.S3 + 6568);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
            }
            
            c.RA = 2147703608u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }
        
            func_80013894(c, m);

            // A0 = S5 for the first try; A0 is reloaded from S5 at the bottom of the loop before
            // each later try.
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S5, c.A0);
            }
            
            // Calls func_80035580 at most three times: a zero result stops at once, a nonzero one
            // waits through timedwait(5) and tries again. Trace: results 7 then 0 give S0 = 2 and
            // S2 = 0; three nonzero results end with S0 = 3 and the last result left in S2.
            while (true) {
                Interrupts.Poll(c, m);
                
                uint s7_27 = c.S7;
                c.A1 = (uint)((int)c.S7 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra((byte)PgxpRegs.A1, (byte)PgxpRegs.S7, 16, c.A1, s7_27);
                }
                
                c.RA = 2147703620u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }
                
                // func_80035580 gets A0 = S5 and A1 = the third argument's signed low half; for a
                // third argument of 0x00010005, A1 is 5.
                func_80035580(c, m);
                
                // S2 now holds the try result, replacing the first argument it held until now; it
                // is the value returned in V0 at the end.
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move((byte)PgxpRegs.S2, (byte)PgxpRegs.V0, c.S2);
                }
                
                if (c.S2 != 0u) {
                    c.A0 = 5u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.A0, c.A0);
                    }
                    
                    c.RA = 2147703640u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                    }

                    // timedwait receives 5 in A0 and runs after every failed try, including the
                    // third, before the count is checked.
                    nfs4_nfs4.timedwait(c, m);
                }
                
                if (c.S2 == 0u) {
                    uint s0_57 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi((byte)PgxpRegs.S0, (byte)PgxpRegs.S0, (short)(1), c.S0, s0_57);
                    }
                    
                    break;
                }

                uint s0_58 = c.S0;
                c.S0 = c.S0 + 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.S0, (byte)PgxpRegs.S0, (short)(1), c.S0, s0_58);
                }
                
                uint s0_59 = c.S0;
                c.V0 = (int)c.S0 < 3 ? 1u : 0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti((byte)PgxpRegs.V0, (byte)PgxpRegs.S0, (short)(3), c.V0, s0_59);
                }
                
                if (c.V0 == 0u) {
                    break;
                }
                
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S5, c.A0);
                }
                
            }

            if (c.S2 != 0u) {
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S5, c.A0);
                }
            }
            
            uint sp_160 = c.SP;
            // The SP+1344 block is hidden once the tries are over, whatever their result.
            c.A0 = c.SP + 1344;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(1344), c.A0, sp_160);
            }
            
            c.RA = 2147703668u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            Hide__11tDialogBase(c, m);
            
            c.A0 = m.ReadU32(c.S3 + 6568);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
            }
            
            c.RA = 2147703680u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            func_80013894(c, m);

            // Error path, taken when the last func_80035580 result is nonzero: hides the dialog at
            // P+720, builds the error text and then runs the SP+16 block.
            if (c.S2 != 0u) {
                c.A0 = m.ReadU32(c.S3 + 6568);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.A0, c.S3 + 6568, c.A0);
                }
                
                uint a0_117 = c.A0;
                c.A0 = c.A0 + 720;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.A0, (short)(720), c.A0, a0_117);
                }
                
                c.RA = 2147703700u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }
        
                Hide__11tDialogBase(c, m);

                c.V1 = 2147811328u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui((byte)PgxpRegs.V1, c.V1);
                }
                
                uint v1_49 = c.V1;
                // The result indexes a table of 32-bit words at a fixed base+7948: for S2 = 3 the
                // word at base+7948+12 is read and S5 added to it before TextSys_Word__Fi. No
                // bound is checked here, so every nonzero result needs an entry in that table.
                c.V1 = c.V1 + 7948;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.V1, (byte)PgxpRegs.V1, (short)(7948), c.V1, v1_49);
                }
                
                uint s2_19 = c.S2;
                c.V0 = c.S2 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll((byte)PgxpRegs.V0, (byte)PgxpRegs.S2, 2, c.V0, s2_19);
                }
                
                uint v0_137 = c.V0;
                uint v1_51 = c.V1;
                c.V0 = v0_137 + v1_51;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, (byte)PgxpRegs.V1, c.V0, v0_137, v1_51);
                }
                
                c.A0 = m.ReadU32(c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw((byte)PgxpRegs.A0, c.V0, c.A0);
                }
                
                uint a0_119 = c.A0;
                uint s5_39 = c.S5;
                c.A0 = a0_119 + s5_39;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add((byte)PgxpRegs.A0, (byte)PgxpRegs.A0, (byte)PgxpRegs.S5, c.A0, a0_119, s5_39);
                }
                
                c.RA = 2147703728u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }

                nfs4_nfs4.TextSys_Word__Fi(c, m);

                uint sp_192 = c.SP;
                // sprintf formats into the buffer at SP+336 with the looked-up text as its format;
                // that buffer's address is later stored at offset 144 of the SP+16 block.
                c.A0 = c.SP + 336;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(336), c.A0, sp_192);
                }
                
                c.A1 = c.V0;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move((byte)PgxpRegs.A1, (byte)PgxpRegs.V0, c.A1);
                }
                
                c.RA = 2147703740u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }

                nfs4_nfs4.sprintf(c, m);

                uint fp_19 = c.FP;
                // The second argument's signed low half selects the extra message: 0 skips it, 2
                // leaves A0 = 666 and any other value A0 = 665 for TextSys_Word__Fi.
                c.V0 = c.FP << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll((byte)PgxpRegs.V0, (byte)PgxpRegs.Fp, 16, c.V0, fp_19);
                }
                
                uint v0_139 = c.V0;
                c.V1 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra((byte)PgxpRegs.V1, (byte)PgxpRegs.V0, 16, c.V1, v0_139);
                }
                
                if (c.V1 == 0u) {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
                    }
                   
                } else {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
                    }
                   
                    if (c.V1 != c.V0) {
                        c.A0 = 665u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const((byte)PgxpRegs.A0, c.A0);
                        }
                    } else {
                        c.A0 = 665u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const((byte)PgxpRegs.A0, c.A0);
                        }
                        
                        c.A0 = 666u;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const((byte)PgxpRegs.A0, c.A0);
                        }
                    }

                    c.RA = 2147703776u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                    }

                    nfs4_nfs4.TextSys_Word__Fi(c, m);

                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S5, c.A0);
                    }
                    
                    // S0, no longer needed as the try count, keeps the TextSys_Word__Fi result as
                    // the format; PlayerName__Fi is then called with S5 and its result becomes the
                    // third sprintf argument.
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move((byte)PgxpRegs.S0, (byte)PgxpRegs.V0, c.S0);
                    }
                    
                    c.RA = 2147703788u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                    }

                    PlayerName__Fi(c, m);

                    uint sp_206 = c.SP;
                    // The second message is formatted into the buffer at SP+840, separate from
                    // SP+336, and that address goes to offset 144 of the SP+184 block before the
                    // block is shown.
                    c.S1 = c.SP + 840;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi((byte)PgxpRegs.S1, (byte)PgxpRegs.Sp, (short)(840), c.S1, sp_206);
                    }
                    
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move((byte)PgxpRegs.A0, (byte)PgxpRegs.S1, c.A0);
                    }
                    
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move((byte)PgxpRegs.A1, (byte)PgxpRegs.S0, c.A1);
                    }
                    
                    c.A2 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move((byte)PgxpRegs.A2, (byte)PgxpRegs.V0, c.A2);
                    }
                    
                    c.RA = 2147703808u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                    }

                    nfs4_nfs4.sprintf(c, m);

                    uint sp_214 = c.SP;
                    c.A0 = c.SP + 184;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(184), c.A0, sp_214);
                    }
                    
                    // The low half of 4294967236 is 0xFFC4, so the halfword at +126 reads -60 when
                    // taken as signed.
                    c.V0 = 4294967236u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.V0, c.V0);
                    }
                    
                    m.WriteU32(c.A0 + 144, c.S1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw((byte)PgxpRegs.S1, c.A0 + 144, c.S1);
                    }
                    
                    m.WriteU16(c.SP + 308, 0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh((byte)PgxpRegs.Zero, c.SP + 308, 0u);
                    }
                    
                    m.WriteU16(c.SP + 310, (ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh((byte)PgxpRegs.V0, c.SP + 310, c.V0);
                    }
                    
                    c.RA = 2147703832u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                    }

                    // The SP+184 block is displayed only when the second argument's low half is
                    // nonzero, yet the Hide call below runs in both cases.
                    Display__11tDialogBase(c, m);
                }
                
                uint sp_218 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(16), c.A0, sp_218);
                }
                
                uint sp_219 = c.SP;
                c.V0 = c.SP + 336;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.V0, (byte)PgxpRegs.Sp, (short)(336), c.V0, sp_219);
                }
                
                m.WriteU32(c.A0 + 144, c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw((byte)PgxpRegs.V0, c.A0 + 144, c.V0);
                }
                
                c.RA = 2147703848u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }

                // Runs the SP+16 block with the SP+336 error text attached; its result, cut to a
                // signed 16-bit value, goes into S6 and decides at the loop end whether everything
                // runs again.
                Run__18tDialogInteractive(c, m);

                uint v0_141 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll((byte)PgxpRegs.V0, (byte)PgxpRegs.V0, 16, c.V0, v0_141);
                }
                
                uint v0_142 = c.V0;
                c.S6 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra((byte)PgxpRegs.S6, (byte)PgxpRegs.V0, 16, c.S6, v0_142);
                }
                
                uint sp_221 = c.SP;
                c.A0 = c.SP + 184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(184), c.A0, sp_221);
                }
                
                c.RA = 2147703864u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
                }

                // The SP+184 block is hidden after Run__18tDialogInteractive returns and before
                // the SP+1344 block is passed to ___7tScreen.
                Hide__11tDialogBase(c, m);
            }
            
            uint sp_222 = c.SP;
            c.A0 = c.SP + 1344;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(1344), c.A0, sp_222);
            }
            
            c.A1 = 2u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.A1, c.A1);
            }
            
            c.RA = 2147703876u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
            }

            // The SP+1344 block goes to ___7tScreen with A1 = 2 at the end of every pass, before a
            // further pass builds it again at the same address with __7tScreen.
            ___7tScreen(c, m);

            // Success leaves the loop here without reading S6; on the error path the loop repeats
            // only when the answer in S6 is nonzero.
            if (c.S2 == 0u) {
                uint sp_224 = c.SP;
                c.A0 = c.SP + 184;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(184), c.A0, sp_224);
                }
                
                break;
            }

            uint sp_225 = c.SP;
            c.A0 = c.SP + 184;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(184), c.A0, sp_225);
            }
            
        } while (c.S6 != 0u);
        
        // After the loop the SP+184 and SP+16 blocks go to ___7tScreen with A1 = 2, in that order;
        // A0 already holds SP+184 because both exit paths set it before leaving the loop.
        c.A1 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.A1, c.A1);
        }
        
        c.RA = 2147703900u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
        }

        ___7tScreen(c, m);

        uint sp_228 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.A0, (byte)PgxpRegs.Sp, (short)(16), c.A0, sp_228);
        }
        
        c.A1 = 2u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.A1, c.A1);
        }
        
        c.RA = 2147703912u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const((byte)PgxpRegs.Ra, c.RA);
        }

        ___7tScreen(c, m);

        // The return value is S2: 0 when a try succeeded, otherwise the last nonzero func_80035580
        // result after Run__18tDialogInteractive answered zero.
        c.V0 = c.S2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move((byte)PgxpRegs.V0, (byte)PgxpRegs.S2, c.V0);
        }
        
        // Restores RA, FP and S0–S7 from the slots written in the prologue, reading the same
        // offsets the saves used.
        c.RA = m.ReadU32(c.SP + 1532);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.Ra, c.SP + 1532, c.RA);
        }
        
        c.FP = m.ReadU32(c.SP + 1528);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.Fp, c.SP + 1528, c.FP);
        }
        
        c.S7 = m.ReadU32(c.SP + 1524);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S7, c.SP + 1524, c.S7);
        }
        
        c.S6 = m.ReadU32(c.SP + 1520);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S6, c.SP + 1520, c.S6);
        }
        
        c.S5 = m.ReadU32(c.SP + 1516);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S5, c.SP + 1516, c.S5);
        }
        
        c.S4 = m.ReadU32(c.SP + 1512);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S4, c.SP + 1512, c.S4);
        }
        
        c.S3 = m.ReadU32(c.SP + 1508);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S3, c.SP + 1508, c.S3);
        }
        
        c.S2 = m.ReadU32(c.SP + 1504);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S2, c.SP + 1504, c.S2);
        }
        
        c.S1 = m.ReadU32(c.SP + 1500);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S1, c.SP + 1500, c.S1);
        }
        
        c.S0 = m.ReadU32(c.SP + 1496);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw((byte)PgxpRegs.S0, c.SP + 1496, c.S0);
        }
        
        uint sp_238 = c.SP;
        // Adds back exactly the 1536 subtracted in the prologue; the two numbers and all frame
        // offsets must change together.
        c.SP = c.SP + 1536;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi((byte)PgxpRegs.Sp, (byte)PgxpRegs.Sp, (short)(1536), c.SP, sp_238);
        }
        
        return;
    }
}
/// <summary>
/// The numbers follow the MIPS register numbering, with zero as 0, sp as 29 and ra as 31; exactly
/// the registers this method touches are listed, and file scope keeps the names private to this
/// source file.
/// </summary>
file static class PgxpRegs { public const int Zero = 0, V0 = 2, V1 = 3, A0 = 4, A1 = 5, A2 = 6, S0 = 16, S1 = 17, S2 = 18, S3 = 19, S4 = 20, S5 = 21, S6 = 22, S7 = 23, Sp = 29, Fp = 30, Ra = 31; }
