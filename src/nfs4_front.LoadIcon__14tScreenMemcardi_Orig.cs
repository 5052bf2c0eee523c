/*
 * Runs a memory-card load for one index of a screen object. The object pointer arrives in A0 and
 * is kept in S6, and the index arrives in A1 and is kept in S5. When the buffered music amount is
 * at least the threshold, it sets the word at 0x80051F04 and waits for MCRD_handlecardevents to
 * report 22. It then starts MCRD_loadfile into a 44-byte record for the index and polls card
 * events, sending each result through a jump table at 0x80012170. One table target reads a count
 * byte, grabs blocks, packs a CLUT id and sends up to three 192-byte chunks to vramfxya. Every
 * exit except the dispatcher one clears the word at 0x80051F04 and restores the saved registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled;

public static partial class nfs4_front
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadIcon__14tScreenMemcardi_Orig(CpuContext c, IMemory m)
    {
        // The PSMemory cast is needed for the typed byte, halfword and word accessors used
        // throughout. Each MIPS step is also reported to PgxpCpu when Pgxp.CpuTracking is on,
        // using standard MIPS register numbers (29 = sp, 31 = ra, 16–23 = s0–s7, 30 = fp).
        PSMemory p = (PSMemory)m;
        // Scratch copies of source operands taken before a register is overwritten, so the PGXP
        // calls receive the pre-operation values.
        uint t9;
        uint t8;
        uint t0;
        uint t2;
        uint t1;
        uint temp_sp_1;
        uint temp_sp_15;
        
        
        // Opens an 80-byte frame. Offsets 40–76 hold the saved callee-saved registers, 32 and 36
        // are spill slots, 24 and 28 receive Texture_GetClutId outputs, and 16 carries the fifth
        // vramfxya argument.
        temp_sp_1 = c.SP;
        c.SP = c.SP - 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-80)), c.SP, temp_sp_1); } // addiu         $sp, $sp, -0x50
        // S6 is saved before it is overwritten with the object pointer, so the epilogue can hand
        // the caller's value back.
        p.WriteU32(c.SP + 64u, c.S6); // sw            $s6, 0x40($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, c.SP + 64u, c.S6); } 
        c.S6 = c.A0; // or            $s6, $a0, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(22, 4, c.S6); } 
        p.WriteU32(c.SP + 60u, c.S5); // sw            $s5, 0x3C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 60u, c.S5); } 
        // S5 keeps the index for the whole method. Every per-index address below is derived from
        // it by shifts and adds rather than by a multiply.
        c.S5 = c.A1; // or            $s5, $a1, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 5, c.S5); } 
        // RA, FP and S0–S7 are all written here because the body clobbers each of them, including
        // FP, which later holds this + 2*index.
        p.WriteU32(c.SP + 76u, c.RA); // sw            $ra, 0x4C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 76u, c.RA); } 
        p.WriteU32(c.SP + 72u, c.FP); // sw            $fp, 0x48($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, c.SP + 72u, c.FP); } 
        p.WriteU32(c.SP + 68u, c.S7); // sw            $s7, 0x44($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, c.SP + 68u, c.S7); } 
        p.WriteU32(c.SP + 56u, c.S4); // sw            $s4, 0x38($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 56u, c.S4); } 
        p.WriteU32(c.SP + 52u, c.S3); // sw            $s3, 0x34($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 52u, c.S3); } 
        p.WriteU32(c.SP + 48u, c.S2); // sw            $s2, 0x30($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 48u, c.S2); } 
        p.WriteU32(c.SP + 44u, c.S1); // sw            $s1, 0x2C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 44u, c.S1); } 
        p.WriteU32(c.SP + 40u, c.S0); // sw            $s0, 0x28($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 40u, c.S0); } 
        // RA is loaded with the address following the call, as a jal would, before each callee
        // runs.
        c.RA = 0x8004695Cu;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.AudioMus_Buffered__Fv(c, m);
        // S0 holds the buffered amount across the threshold call, since that call overwrites V0.
        c.S0 = c.V0; // or            $s0, $v0, $zero
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 2, c.S0); } 
        c.RA = 0x80046964u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        nfs4_nfs4.AudioMus_Threshold__Fv(c, m);
        t2 = c.S0;
        t1 = c.V0;
        // Signed compare. If buffered < threshold, for example buffered 100 against threshold 200,
        // S0 becomes 1 and the method skips straight to the epilogue without touching 0x80051F04.
        c.S0 = ((int)t2 < (int)t1 ? 1u : 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(16, 16, 2, c.S0, t2, t1); } // slt           $s0, $s0, $v0
        if (c.S0 != 0u)
        {
            c.V1 = 0x80050000u; // lui           $v1, 0x8005
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        }
        else
        {
            // V1 = 0x80050000 is the base for the word at 0x80051F04. That word is set to 1 here,
            // and every exit except the dispatcher one writes it back to 0.
            c.V1 = 0x80050000u; // lui           $v1, 0x8005
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 0x1u; // addiu         $v0, $zero, 0x1
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU32(c.V1 + 7940u, c.V0); // sw            $v0, 0x1F04($v1)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 7940u, c.V0); } 
            // V0 = this + index. The two byte fields at +0x25F and +0x26E are zeroed before
            // anything else, so a path that stops early leaves them at 0.
            t9 = c.S6;
            t8 = c.S5;
            c.V0 = t9 + t8;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 21, c.V0, t9, t8); } // addu          $v0, $s6, $s5
            p.WriteU8(c.V0 + 607u, 0); // sb            $zero, 0x25F($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 607u, 0u); } 
            p.WriteU8(c.V0 + 622u, 0); // sb            $zero, 0x26E($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 + 622u, 0u); } 
            // Follows the pointer at this+0x6C and reads the word at +8 of what it points to. The
            // load goes ahead only when index < that value, as a signed compare.
            c.V0 = p.ReadU32(c.S6 + 108u); // lw            $v0, 0x6C($s6)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 108u, c.V0); } 
            c.V0 = p.ReadU32(c.V0 + 8u); // lw            $v0, 0x8($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 8u, c.V0); } 
            t9 = c.S5;
            t8 = c.V0;
            c.V0 = ((int)t9 < (int)t8 ? 1u : 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 21, 2, c.V0, t9, t8); } // slt           $v0, $s5, $v0
            // Index out of range: S0 and V0 are still set, and control falls to the write that
            // clears 0x80051F04 with V0 = 0x80050000.
            if (c.V0 == 0u)
            {
                t0 = c.S5;
                c.S0 = c.S5 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 21, 1, c.S0, t0); } // addu          $s0, $s5, $s5
                c.V0 = 0x80050000u; // lui           $v0, 0x8005
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                t0 = c.S5;
                // Computes 44 * index in five steps: 2s, 3s, 12s, 11s, 44s. For example, index 2
                // gives 4, 6, 24, 22, 88.
                c.S0 = c.S5 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 21, 1, c.S0, t0); } // addu          $s0, $s5, $s5
                t9 = c.S0;
                t8 = c.S5;
                c.S0 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 21, c.S0, t9, t8); } // addu          $s0, $s0, $s5
                t0 = c.S0;
                c.S0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, t0); } // sll           $s0, $s0, 2
                t9 = c.S0;
                t8 = c.S5;
                c.S0 = t9 - t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(16, 16, 21, c.S0, t9, t8); } // subu          $s0, $s0, $s5
                t0 = c.S0;
                c.S0 = c.S0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 16, 2, c.S0, t0); } // sll           $s0, $s0, 2
                t0 = c.S0;
                // A0 = this + 44*index + 0x280 is the start of this index's 44-byte record. With
                // index 2 it is this + 0x2D8.
                c.A0 = c.S0 + 640u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)640), c.A0, t0); } // addiu         $a0, $s0, 0x280
                t9 = c.S6;
                t8 = c.A0;
                c.A0 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 22, 4, c.A0, t9, t8); } // addu          $a0, $s6, $a0
                // A1 = 0x2C, which equals the 44-byte record stride, is passed with the record
                // address to func_800F24D4 before any field of the record is written.
                c.A1 = 0x2Cu; // addiu         $a1, $zero, 0x2c
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.RA = 0x800469C0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800F24D4(c, m); // jal           0x800f24d4
                // S1 = 22 is the event value the following wait loop compares against. Keeping it
                // in a callee-saved register lets it survive each call.
                c.S1 = 0x16u; // addiu         $s1, $zero, 0x16
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
                t9 = c.S6;
                t8 = c.S0;
                // From here S0 = this + 44*index, the record base minus 0x280. The fields below
                // are written at S0 + 0x280 and up.
                c.S0 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 22, 16, c.S0, t9, t8); } // addu          $s0, $s6, $s0
                t0 = c.S5;
                // V0 = this + 32*index + 0x70, stored in record field +4 (0x284). With index 2
                // that is this + 0xB0.
                c.V0 = c.S5 << 5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 5, c.V0, t0); } // sll           $v0, $s5, 5
                t0 = c.V0;
                c.V0 = c.V0 + 112u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, t0); } // addiu         $v0, $v0, 0x70
                c.V1 = p.ReadU32(c.S6 + 108u); // lw            $v1, 0x6C($s6)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S6 + 108u, c.V1); } 
                t9 = c.S6;
                t8 = c.V0;
                c.V0 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, t9, t8); } // addu          $v0, $s6, $v0
                p.WriteU32(c.S0 + 644u, c.V0); // sw            $v0, 0x284($s0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 644u, c.V0); } 
                t0 = c.S5;
                // V1 = (word at this+0x6C) + 40*index + 16 (5*index shifted by 3, plus 16), stored
                // in record field +0 (0x280).
                c.V0 = c.S5 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 21, 2, c.V0, t0); } // sll           $v0, $s5, 2
                t2 = c.V0;
                t0 = c.S5;
                c.V0 = t2 + t0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 21, c.V0, t2, t0); } // addu          $v0, $v0, $s5
                t0 = c.V0;
                c.V0 = c.V0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, t0); } // sll           $v0, $v0, 3
                t2 = c.V0;
                c.V0 = c.V0 + 16u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)16), c.V0, t2); } // addiu         $v0, $v0, 0x10
                t1 = c.V1;
                t2 = c.V0;
                c.V1 = t1 + t2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t1, t2); } // addu          $v1, $v1, $v0
                c.V0 = 0x80050000u; // lui           $v0, 0x8005
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                p.WriteU32(c.S0 + 640u, c.V1); // sw            $v1, 0x280($s0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 640u, c.V1); } 
                t0 = c.S5;
                // V1 = 9*index*64 = 576*index. This is added to the word at 0x80052DC8 to reach
                // this index's 576-byte area.
                c.V1 = c.S5 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 21, 3, c.V1, t0); } // sll           $v1, $s5, 3
                t2 = c.V1;
                t0 = c.S5;
                c.V1 = t2 + t0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 21, c.V1, t2, t0); } // addu          $v1, $v1, $s5
                c.V0 = p.ReadU32(c.V0 + 11720u); // lw            $v0, 0x2DC8($v0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 11720u, c.V0); } 
                t0 = c.V1;
                c.V1 = c.V1 << 6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 6, c.V1, t0); } // sll           $v1, $v1, 6
                t2 = c.V0;
                t1 = c.V1;
                c.V0 = t2 + t1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t2, t1); } // addu          $v0, $v0, $v1
                t0 = c.V0;
                c.V1 = c.V0 + 192u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)192), c.V1, t0); } // addiu         $v1, $v0, 0xC0
                // The 576-byte area is split into three 192-byte chunks whose addresses go into
                // record fields +24, +28 and +32 (0x298, 0x29C, 0x2A0). With index 1 those are
                // base+576, base+768 and base+960.
                p.WriteU32(c.S0 + 664u, c.V0); // sw            $v0, 0x298($s0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 664u, c.V0); } 
                t0 = c.V0;
                c.V0 = c.V0 + 384u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)384), c.V0, t0); } // addiu         $v0, $v0, 0x180
                p.WriteU32(c.S0 + 668u, c.V1); // sw            $v1, 0x29C($s0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 668u, c.V1); } 
                p.WriteU32(c.S0 + 672u, c.V0); // sw            $v0, 0x2A0($s0)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 672u, c.V0); } 
                // Busy-waits on MCRD_handlecardevents with the handle stored at this+0x68 until it
                // returns 22. There is no other way out of this loop.
                while (true)
                {
                    // Polled on every pass so the runtime can service interrupts while this loop
                    // spins.
                    Interrupts.Poll(c, m);
                    c.A0 = p.ReadU32(c.S6 + 104u); // lw            $a0, 0x68($s6)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 104u, c.A0); } 
                    c.RA = 0x80046A2Cu;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    MCRD_handlecardevents(c, m); // jal           mcrd_handlecardevents
                    if (c.V0 == c.S1) break; // beq           $v0, $s1
                    t0 = c.S5;
                    // S0 is reset to 2*index on each pass and again after the loop, so it does not
                    // depend on whether the loop ran more than once.
                    c.S0 = c.S5 << 1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 21, 1, c.S0, t0); } // addu          $s0, $s5, $s5
                }
                // Recomputes 44*index + 0x280 + this as the record address, now passed in A1 to
                // MCRD_loadfile with A0 = handle and A2 = 1.
                t0 = c.S5;
                c.S0 = c.S5 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(16, 21, 1, c.S0, t0); } // addu          $s0, $s5, $s5
                t8 = c.S0;
                t9 = c.S5;
                c.A1 = t8 + t9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 16, 21, c.A1, t8, t9); } // addu          $a1, $s0, $s5
                t0 = c.A1;
                c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, t0); } // sll           $a1, $a1, 2
                t8 = c.A1;
                t9 = c.S5;
                c.A1 = t8 - t9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 5, 21, c.A1, t8, t9); } // subu          $a1, $a1, $s5
                t8 = c.A1;
                c.A1 = c.A1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 2, c.A1, t8); } // sll           $a1, $a1, 2
                t8 = c.A1;
                c.A1 = c.A1 + 640u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)640), c.A1, t8); } // addiu         $a1, $a1, 0x280
                t9 = c.S6;
                t8 = c.A1;
                c.A1 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(5, 22, 5, c.A1, t9, t8); } // addu          $a1, $s6, $a1
                c.A2 = 0x1u; // addiu         $a2, $zero, 0x1
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A0 = p.ReadU32(c.S6 + 104u); // lw            $a0, 0x68($s6)
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 104u, c.A0); } 
                // S7 is the done flag for the event loop below. It is cleared before the load
                // starts and set to 1 by two of the table outcomes, which makes the next pass
                // break out.
                c.S7 = 0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(23, 0, c.S7); } // or            $s7, $zero, $zero
                c.RA = 0x80046A5Cu;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                MCRD_loadfile(c, m); // jal           mcrd_loadfile
                t9 = c.S6;
                t8 = c.S5;
                // S3 = this + index addresses the per-index byte fields +0x250, +0x25F and +0x26E.
                // 2*index is spilled at sp+32.
                c.S3 = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(19, 22, 21, c.S3, t9, t8); } // addu          $s3, $s6, $s5
                p.WriteU32(c.SP + 32u, c.S0); // sw            $s0, 0x20($sp)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 32u, c.S0); } 
                t9 = c.S6;
                t8 = c.S0;
                // FP = this + 2*index addresses the per-index halfword fields at +0x514 and
                // +0x532. 8*index is spilled at sp+36 for the chunk loop.
                c.FP = t9 + t8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(30, 22, 16, c.FP, t9, t8); } // addu          $fp, $s6, $s0
                t0 = c.S5;
                c.T0 = c.S5 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(8, 21, 3, c.T0, t0); } // sll           $t0, $s5, 3
                p.WriteU32(c.SP + 36u, c.T0); // sw            $t0, 0x24($sp)
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 36u, c.T0); } 
                // Event loop: poll, check the done flag, query the card state, fetch the next
                // event, then act on it through the jump table. The load result is only acted on
                // inside this loop.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Leaving here sets V0 = 0x80050000 so the write after the loops clears
                    // 0x80051F04.
                    if (c.S7 != 0u) // bne           $s7, $zero
                    {
                        c.V0 = 0x80050000u; // lui           $v0, 0x8005
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        break;
                    }
                    c.V0 = 0x80050000u; // lui           $v0, 0x8005
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.A0 = p.ReadU32(c.S6 + 104u); // lw            $a0, 0x68($s6)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 104u, c.A0); } 
                    c.RA = 0x80046A84u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    MCRD_getcard(c, m); // jal           mcrd_getcard
                    // Reads the first word of the structure returned by MCRD_getcard. If it equals
                    // 0xFFFFFFFF, the word at this+0x594 is set to 1, and the first table outcome
                    // later checks that word.
                    c.V1 = p.ReadU32(c.V0); // lw            $v1, 0x0($v0)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0, c.V1); } 
                    c.V0 = uint.MaxValue; // addiu         $v0, $zero, -0x1
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) // bne           $v1, $v0
                    {
                        c.T0 = 0x1u; // addiu         $t0, $zero, 0x1
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                    }
                    else
                    {
                        c.T0 = 0x1u; // addiu         $t0, $zero, 0x1
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                        p.WriteU32(c.S6 + 1428u, c.T0); // sw            $t0, 0x594($s6)
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S6 + 1428u, c.T0); } 
                    }
                    c.A0 = p.ReadU32(c.S6 + 104u); // lw            $a0, 0x68($s6)
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 104u, c.A0); } 
                    c.RA = 0x80046AA4u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // A fresh event is fetched after the getcard check, so the 0x594 mark is
                    // already in place when the table branch reads it.
                    MCRD_handlecardevents(c, m); // jal           mcrd_handlecardevents
                    t0 = c.V0;
                    // Subtracting 2 and doing an unsigned compare with 22 accepts event values 2
                    // through 23 only. Values 0 and 1 wrap to large numbers and fail, so nothing
                    // is dispatched and the loop repeats.
                    c.V1 = c.V0 - 2u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-2)), c.V1, t0); } // addiu         $v1, $v0, -0x2
                    t0 = c.V1;
                    c.V0 = (t0 < 0x16u ? 1u : 0u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)22), c.V0, t0); } // sltiu         $v0, $v1, 0x16
                    if (c.V0 == 0u) // beq           $v0, $zero
                    {
                        t0 = c.V1;
                        c.V0 = t0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t0); } // sll           $v0, $v1, 2
                    }
                    else
                    {
                        t0 = c.V1;
                        c.V0 = t0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t0); } // sll           $v0, $v1, 2
                        // The table entry is read at 0x80012170 + 4*(event − 2). For example,
                        // event 5 reads the word at 0x8001217C, and that word is compared against
                        // the three known targets below.
                        c.T0 = 0x80010000u; // lui           $t0, 0x8001
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                        t9 = c.T0;
                        c.T0 = c.T0 + 8560u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 8, unchecked((short)8560), c.T0, t9); } // addiu         $t0, $t0, 0x2170
                        t0 = c.V0;
                        t1 = c.T0;
                        c.V0 = t0 + t1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 8, c.V0, t0, t1); } // addu          $v0, $v0, $t0
                        c.V0 = p.ReadU32(c.V0); // lw            $v0, 0x0($v0)
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); } 
                        t0 = c.V0;
                        if (t0 == 0x80046AD0u)
                        {
                            // If this+0x594 is nonzero because getcard reported −1 or a previous
                            // outcome set it, ReleaseIcons__14tScreenMemcard runs on this object
                            // and the loop exits at once.
                            c.V0 = p.ReadU32(c.S6 + 1428u); // lw            $v0, 0x594($s6)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S6 + 1428u, c.V0); } 
                            if (c.V0 == 0u) // beq           $v0, $zero
                            {
                                c.S7 = 0x1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); } // addiu         $s7, $zero, 0x1
                            }
                            else
                            {
                                c.S7 = 0x1u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); } // addiu         $s7, $zero, 0x1
                                c.A0 = c.S6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 22, c.A0); } // or            $a0, $s6, $zero
                                c.RA = 0x80046AE8u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                ReleaseIcons__14tScreenMemcard(c, m); // jal           ReleaseIcons__14tScreenMemcard
                                c.V0 = 0x80050000u; // lui           $v0, 0x8005
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                break;
                            }
                            // Rebuilds 44*index from the 2*index spill (2s+s, shifted by 2, minus
                            // s, shifted by 2) to reach record field +36 (0x2A4). That field is
                            // read as a pointer.
                            c.T0 = p.ReadU32(c.SP + 32u); // lw            $t0, 0x20($sp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 32u, c.T0); }
                            t8 = c.T0;
                            t9 = c.S5;
                            c.V0 = t8 + t9;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 21, c.V0, t8, t9); } // addu          $v0, $t0, $s5
                            t0 = c.V0;
                            c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t0); } // sll           $v0, $v0, 2
                            t8 = c.V0;
                            t9 = c.S5;
                            c.V0 = t8 - t9;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 21, c.V0, t8, t9); } // subu          $v0, $v0, $s5
                            t0 = c.V0;
                            c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t0); } // sll           $v0, $v0, 2
                            t9 = c.S6;
                            t8 = c.V0;
                            c.V0 = t9 + t8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 22, 2, c.V0, t9, t8); } // addu          $v0, $s6, $v0
                            c.V0 = p.ReadU32(c.V0 + 676u); // lw            $v0, 0x2A4($v0)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 676u, c.V0); } 
                            // The first byte behind that pointer minus 16 becomes the count at
                            // +0x25F. Only the low byte is stored, so a byte 0x12 gives 2 and a
                            // byte below 0x10 wraps.
                            c.V0 = p.ReadU8(c.V0); // lbu           $v0, 0x0($v0)
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                            t0 = c.V0;
                            c.V0 = c.V0 - 16u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, t0); } // addiu         $v0, $v0, -0x10
                            p.WriteU8(c.S3 + 607u, (byte)c.V0); // sb            $v0, 0x25F($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 607u, c.V0); } 
                            c.A0 = p.ReadU32(c.S6 + 104u); // lw            $a0, 0x68($s6)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S6 + 104u, c.A0); } 
                            c.A1 = c.S5;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); } // or            $a1, $s5, $zero
                            c.RA = 0x80046B30u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            // Calls bravelixMemCardGrabBlocks with the card handle and the index.
                            // Its result is what the branches below store at +0x26E.
                            bravelixMemCardGrabBlocks(c, m); // jal           bravelixMemCardGrabBlocks
                            c.V1 = p.ReadU8(c.S3 + 607u); // lbu           $v1, 0x25F($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); } 
                            t0 = c.V1;
                            c.V1 = (t0 < 4u ? 1u : 0u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(3, 3, unchecked((ushort)4), c.V1, t0); } // sltiu         $v1, $v1, 0x4
                            // Counts of 4 or more are clamped to 3. For example, byte 0x15 gives
                            // 5, which is stored as 3.
                            if (c.V1 != 0u) // bne           $v1, $zero
                            {
                                // Both branches store the low byte of bravelixMemCardGrabBlocks's
                                // return value at this+slot+0x26E. V0 still holds that value
                                // because nothing since the call has written V0.
                                p.WriteU8(c.S3 + 622u, (byte)c.V0); // sb            $v0, 0x26E($s3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 622u, c.V0); } 
                            }
                            else
                            {
                                p.WriteU8(c.S3 + 622u, (byte)c.V0); // sb            $v0, 0x26E($s3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 622u, c.V0); } 
                                c.V0 = 0x3u; // addiu         $v0, $zero, 0x3
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                p.WriteU8(c.S3 + 607u, (byte)c.V0); // sb            $v0, 0x25F($s3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 607u, c.V0); } 
                            }
                            c.V0 = p.ReadU8(c.S3 + 607u); // lbu           $v0, 0x25F($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                            // A zero count is replaced with S7, which is 1 on this path, so the
                            // count ends up between 1 and 3. Byte 0x10 gives 0, which becomes 1.
                            if (c.V0 == 0u) // bne           $v0, $zero
                            {
                                p.WriteU8(c.S3 + 607u, (byte)c.S7); // sb            $s7, 0x25F($s3)
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 607u, c.S7); } 
                            }
                            // A nonzero halfword at this + 2*index + 0x514 is sign-extended and
                            // released through Texture_MenuReleaseClutId__Fs before a new id is
                            // taken, so an id from an earlier load is released before it is
                            // replaced.
                            c.A0 = p.ReadU16(c.FP + 1300u); // lhu           $a0, 0x514($fp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.FP + 1300u, c.A0); } 
                            if (c.A0 == 0u) // beq           $a0, $zero
                            {
                                t0 = c.A0;
                                c.A0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, t0); } // sll           $a0, $a0, 16
                            }
                            else
                            {
                                t0 = c.A0;
                                c.A0 = c.A0 << 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 16, c.A0, t0); } // sll           $a0, $a0, 16
                                t0 = c.A0;
                                c.A0 = (uint)((int)c.A0 >> 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 16, c.A0, t0); } // sra           $a0, $a0, 16
                                c.RA = 0x80046B78u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                nfs4_nfs4.Texture_MenuReleaseClutId__Fs(c, m); // jal           Texture_MenuReleaseClutId__Fs
                            }
                            // Texture_GetClutId__FiPiT1 is called with 0 and two stack slots as
                            // outputs: a word at sp+24 and a halfword read from sp+28.
                            c.A0 = 0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); } // or            $a0, $zero, $zero
                            t0 = c.SP;
                            c.A1 = c.SP + 24u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, unchecked((short)24), c.A1, t0); } // addiu         $a1, $sp, 0x18
                            t0 = c.SP;
                            c.A2 = c.SP + 28u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)28), c.A2, t0); } // addiu         $a2, $sp, 0x1C
                            c.RA = 0x80046B88u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            nfs4_nfs4.Texture_GetClutId__FiPiT1(c, m); // jal           Texture_GetClutId__FiPiT1
                            c.V0 = p.ReadU16(c.SP + 28u); // lhu           $v0, 0x1C($sp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 28u, c.V0); } 
                            c.V1 = p.ReadU32(c.SP + 24u); // lw            $v1, 0x18($sp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 24u, c.V1); } 
                            t0 = c.V0;
                            // Packs the id as (y << 6) | ((x >> 4) & 0x3F), the PlayStation GPU
                            // CLUT layout. For example, x = 256 and y = 480 give 30720 | 16 =
                            // 30736, stored as a halfword at +0x514.
                            c.V0 = c.V0 << 6;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 6, c.V0, t0); } // sll           $v0, $v0, 6
                            t0 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 3, 4, c.V1, t0); } // sra           $v1, $v1, 4
                            t0 = c.V1;
                            c.V1 = c.V1 & 0x3Fu;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, unchecked((ushort)63), c.V1, t0); } // andi          $v1, $v1, 0x3F
                            t9 = c.V0;
                            t8 = c.V1;
                            c.V0 = t9 | t8;
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, t9, t8); } // or            $v0, $v0, $v1
                            p.WriteU16(c.FP + 1300u, (ushort)c.V0); // sh            $v0, 0x514($fp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.FP + 1300u, c.V0); } 
                            // The count is read back from memory. The zero branch only clears S1
                            // and skips the chunk loop.
                            c.V0 = p.ReadU8(c.S3 + 607u); // lbu           $v0, 0x25F($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                            if (c.V0 == 0u) // beq           $v0, $zero
                            {
                                c.S1 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); } // or            $s1, $zero, $zero
                            }
                            else
                            {
                                c.S1 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); } // or            $s1, $zero, $zero
                                c.T0 = p.ReadU32(c.SP + 36u); // lw            $t0, 0x24($sp)
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.SP + 36u, c.T0); }
                                // Loop setup: S1 is the chunk counter from 0, S2 is the first
                                // horizontal value 900 (0x384), S0 is the byte offset 0, 192 and
                                // so on, and S4 = 576*index (8s+s, shifted by 6).
                                c.S2 = 0x384u; // addiu         $s2, $zero, 0x384
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
                                c.S0 = c.S1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 17, c.S0); } // or            $s0, $s1, $zero
                                t9 = c.T0;
                                t8 = c.S5;
                                c.V0 = t9 + t8;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 8, 21, c.V0, t9, t8); } // addu          $v0, $t0, $s5
                                t0 = c.V0;
                                c.S4 = c.V0 << 6;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(20, 2, 6, c.S4, t0); } // sll           $s4, $v0, 6
                                // Runs once per chunk while the counter is below the count byte,
                                // so at most three times. Each pass reads the current base word at
                                // 0x80052DC8 again.
                                while (true)
                                {
                                    Interrupts.Poll(c, m);
                                    c.V0 = 0x80050000u; // lui           $v0, 0x8005
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                    c.V0 = p.ReadU32(c.V0 + 11720u); // lw            $v0, 0x2DC8($v0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 + 11720u, c.V0); } 
                                    t9 = c.S4;
                                    t8 = c.V0;
                                    c.V0 = t9 + t8;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 20, 2, c.V0, t9, t8); } // addu          $v0, $s4, $v0
                                    t9 = c.S0;
                                    t8 = c.V0;
                                    c.A0 = t9 + t8;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 16, 2, c.A0, t9, t8); } // addu          $a0, $s0, $v0
                                    // The chunk's first byte is tested with bit 3 masked off (&
                                    // 0xF7). Only 0x40 or 0x48 lets the chunk go to vramfxya.
                                    c.V0 = p.ReadU8(c.A0); // lbu           $v0, 0x0($a0)
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                                    c.V1 = 0x40u; // addiu         $v1, $zero, 0x40
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                                    t0 = c.V0;
                                    c.V0 = c.V0 & 0xF7u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)247), c.V0, t0); } // andi          $v0, $v0, 0xF7
                                    if (c.V0 != c.V1) // beq           $v0, $v1
                                    {
                                        c.A1 = c.S2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } // or            $a1, $s2, $zero
                                    }
                                    else
                                    {
                                        c.A1 = c.S2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); } // or            $a1, $s2, $zero
                                        t0 = c.S5;
                                        // Arguments: A0 = chunk address, A1 = 900 + 17*i, A2 =
                                        // 17*index, A3 = x from sp+24, and the fifth argument y
                                        // goes at sp+16. For example, index 1 and chunk 2 give A1
                                        // = 934 and A2 = 17.
                                        c.A2 = c.S5 << 4;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 21, 4, c.A2, t0); } // sll           $a2, $s5, 4
                                        c.A3 = p.ReadU32(c.SP + 24u); // lw            $a3, 0x18($sp)
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.SP + 24u, c.A3); } 
                                        c.V0 = p.ReadU32(c.SP + 28u); // lw            $v0, 0x1C($sp)
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 28u, c.V0); } 
                                        t9 = c.A2;
                                        t8 = c.S5;
                                        c.A2 = t9 + t8;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 21, c.A2, t9, t8); } // addu          $a2, $a2, $s5
                                        p.WriteU32(c.SP + 16u, c.V0); // sw            $v0, 0x10($sp)
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); } 
                                        c.RA = 0x80046C08u;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                                        nfs4_nfs4.vramfxya(c, m); // jal           vramfxya
                                    }
                                    // S2 advances by 17 per chunk whether or not the chunk was
                                    // sent, so positions stay tied to the chunk number.
                                    t9 = c.S2;
                                    c.S2 = c.S2 + 17u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, unchecked((short)17), c.S2, t9); } // addiu         $s2, $s2, 0x11
                                    c.V0 = p.ReadU8(c.S3 + 607u); // lbu           $v0, 0x25F($s3)
                                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); } 
                                    t9 = c.S1;
                                    c.S1 = c.S1 + 1u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, t9); } // addiu         $s1, $s1, 0x1
                                    t9 = c.S1;
                                    t0 = c.V0;
                                    // Signed compare of the incremented counter with the count.
                                    // The 192-byte offset step after the compare only runs when
                                    // another pass follows.
                                    c.V0 = ((int)t9 < (int)t0 ? 1u : 0u);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 17, 2, c.V0, t9, t0); } // slt           $v0, $s1, $v0
                                    if (c.V0 == 0u) break; // beq           $v0, $zero
                                    t9 = c.S0;
                                    c.S0 = c.S0 + 192u;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)192), c.S0, t9); } // addiu         $s0, $s0, 0xC0
                                }
                                // One more 192 is added to S0 after the loop ends, which leaves S0
                                // one chunk past the last one handled.
                                t9 = c.S0;
                                c.S0 = c.S0 + 192u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)192), c.S0, t9); } // addiu         $s0, $s0, 0xC0
                            }
                            // Finishes the success outcome: the halfword 0x80 goes to +0x532 and
                            // the byte at +0x250 is set to 1. With S7 = 1, the next pass of the
                            // event loop exits.
                            c.V0 = 0x80u; // addiu         $v0, $zero, 0x80
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            p.WriteU16(c.FP + 1330u, (ushort)c.V0); // sh            $v0, 0x532($fp)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.FP + 1330u, c.V0); } 
                            c.T0 = 0x1u; // addiu         $t0, $zero, 0x1
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(8, c.T0); }
                            p.WriteU8(c.S3 + 592u, (byte)c.T0); // sb            $t0, 0x250($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 592u, c.T0); } 
                        }
                        else if (t0 == 0x80046C34u)
                        {
                            // Second table target: sets the done flag, writes 1 to this+0x594 and
                            // clears the byte at this+index+0x250. No icon data is touched.
                            c.S7 = 0x1u; // addiu         $s7, $zero, 0x1
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
                            c.T0 = c.S7;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 23, c.T0); } // or            $t0, $s7, $zero
                            p.WriteU32(c.S6 + 1428u, c.T0); // sw            $t0, 0x594($s6)
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.S6 + 1428u, c.T0); } 
                            p.WriteU8(c.S3 + 592u, (byte)0); // sb            $zero, 0x250($s3)
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 592u, 0u); } 
                        }
                        else if (t0 != 0x80046A70u)
                        {
                            // A table target that matches none of the three is passed to
                            // Dispatcher.Call with the target in V0. The method returns right
                            // after, without the 0x80051F04 write or the register restores below.
                            // The target 0x80046A70 just falls through to the next event-loop
                            // pass.
                            Dispatcher.Call(c, m, c.V0); // jr            $v0
                            return;
                        }
                    }
                }
            }
            // V0 = 0x80050000 on every path that reaches here, so this clears the word at
            // 0x80051F04 that was set to 1 earlier.
            p.WriteU32(c.V0 + 7940u, 0); // sw            $zero, 0x1F04($v0)
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 7940u, 0u); } 
        }
        // Restores RA, FP and S7–S0 from the same frame offsets they were saved to, then releases
        // the 80-byte frame. The buffered-below-threshold path skips everything else and comes
        // straight here.
        c.RA = p.ReadU32(c.SP + 76u); // lw            $ra, 0x4C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 76u, c.RA); } 
        c.FP = p.ReadU32(c.SP + 72u); // lw            $fp, 0x48($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 72u, c.FP); } 
        c.S7 = p.ReadU32(c.SP + 68u); // lw            $s7, 0x44($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 68u, c.S7); } 
        c.S6 = p.ReadU32(c.SP + 64u); // lw            $s6, 0x40($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 64u, c.S6); } 
        c.S5 = p.ReadU32(c.SP + 60u); // lw            $s5, 0x3C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 60u, c.S5); } 
        c.S4 = p.ReadU32(c.SP + 56u); // lw            $s4, 0x38($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 56u, c.S4); } 
        c.S3 = p.ReadU32(c.SP + 52u); // lw            $s3, 0x34($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 52u, c.S3); } 
        c.S2 = p.ReadU32(c.SP + 48u); // lw            $s2, 0x30($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 48u, c.S2); } 
        c.S1 = p.ReadU32(c.SP + 44u); // lw            $s1, 0x2C($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); } 
        c.S0 = p.ReadU32(c.SP + 40u); // lw            $s0, 0x28($sp)
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); } 
        temp_sp_15 = c.SP;
        c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, temp_sp_15); } // addiu         $sp, $sp, 0x50
    }
}
