/*
 * Translated MIPS routines that run against a CpuContext register file and an IMemory bus, one
 * statement per machine instruction with its mnemonic above it. func_800E4E08_Orig prepares two
 * blocks spaced 32 bytes apart through blockmove and blockfill, then updates eight state/counter
 * byte pairs that change state only after repeated disagreement. fixedmult rounds a 16.16
 * fixed-point product, transpose transposes a 3x3 word matrix either into a second buffer or in
 * place, and memset jumps into a BIOS table entry. The public wrappers check __HookSlots first, so
 * a registered hook replaces the translated body entirely.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS8981
namespace Recompiled;

public static partial class nfs4_nfs4
{
    // nfs4::func_800E4E08
    // 0x800E4E08
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800E4E08_Orig(CpuContext c, IMemory m)
    {
        // Reads and writes need the concrete PSMemory type, and the cast throws
        // InvalidCastException if m is any other IMemory.
        var b = (PSMemory)m;
        // addiu      sp.u32, sp.u32, -0x28
        c.SP = c.SP - 40;
        // The prologue reserves a 40-byte frame and saves s0-s3 and ra at offsets 16 to 32. The
        // epilogue restores them from the same slots, so the caller sees its callee-saved
        // registers unchanged.
        if (Pgxp.CpuTracking)
        {
            // Each PgxpCpu call repeats the preceding register or memory change for the precision
            // tracker and is skipped when tracking is off. Dropping one desynchronises only the
            // tracker, not the emulated registers.
            PgxpCpu.Addi(29, 29, -40, c.SP, c.SP + 40u);
        }
        // sw         s2.u32, 0x18(sp.u32)
        b.WriteU32((c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        }
        // move       s2.u32, zero.u32
        c.S2 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 0, c.S2);
        }
        // lui        v0.u32, 0x8014
        c.V0 = 2148794368;
        // v0 becomes 0x80140000 - 0x458 = 0x8013FBA8. s1 walks from there and s3 from 8 bytes
        // further, both advancing 32 bytes per pass.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // addiu      v0.u32, v0.u32, -0x458
        c.V0 = c.V0 - 1112;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 2, -1112, c.V0, c.V0 + 1112u);
        }
        // sw         s3.u32, 0x1C(sp.u32)
        b.WriteU32((c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        }
        // addiu      s3.u32, v0.u32, 0x8
        c.S3 = c.V0 + 8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(19, 2, 8, c.S3, c.V0);
        }
        // sw         s1.u32, 0x14(sp.u32)
        b.WriteU32((c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        }
        // move       s1.u32, v0.u32
        c.S1 = c.V0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(17, 2, c.S1);
        }
        // lui        v0.u32, 0x8014
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // sw         s0.u32, 0x10(sp.u32)
        b.WriteU32((c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        }
        // addiu      s0.u32, v0.u32, -0x408
        c.S0 = c.V0 - 1032;
        // s0 = 0x80140000 - 0x408 = 0x8013FBF8 is the byte tested on each pass, and it advances 34
        // bytes per pass.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 2, -1032, c.S0, c.V0);
        }
        // sw         ra.u32, 0x20(sp.u32)
        b.WriteU32((c.SP + 32u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }

        // Runs exactly two passes, s2 = 0 and 1. Interrupts.Poll is called at the top of each pass
        // so pending interrupt work can run during the loop.
        while (true)
        {
            Interrupts.Poll(c, m);
            // lbu        v0.u32, 0x0(s0.u32)
            c.V0 = b.ReadU8(c.S0);
            if (Pgxp.CpuTracking)
            {
                // A byte load gives the tracker no precise value, so register 2 is marked invalid
                // rather than tracked.
                PgxpCpu.Invalidate(2);
            }
            // beqz       v0.u32, L_800E4E44
            if (c.V0 == 0)
            {
                // move       a0.u32, s1.u32
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                // move       a0.u32, s0.u32
                c.A0 = c.S0;
                // This move replaces the one just above, so blockmove receives a0 = s0, a1 = s1
                // and a2 = 8.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                // move       a1.u32, s1.u32
                c.A1 = c.S1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(5, 17, c.A1);
                }
                // li         a2.u32, 0x8
                c.A2 = 8;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(6, c.A2);
                }
                // li         ra.u32, 0x800E4E64
                c.RA = 2148421220;
                // ra is loaded with the address after the call, which is the value the called
                // routine sees in ra.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // bal        0x800E47CC
                blockmove(c, m);
                // move       a0.u32, s3.u32
                c.A0 = c.S3;
                // After the 8-byte blockmove, blockfill is pointed at s3, 8 bytes past s1, with a1
                // = 24. Together the calls cover the same 8 + 24 = 32 bytes as the nonzero branch.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 19, c.A0);
                }
                // li         a1.u32, 0x18
                c.A1 = 24;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            else
            {
                // move       a0.u32, s1.u32
                c.A0 = c.S1;
                // Nonzero tested byte: blockfill gets a0 = s1 and a1 = 32 directly, and no
                // blockmove runs.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 17, c.A0);
                }
                // li         a1.u32, 0x20
                c.A1 = 32;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(5, c.A1);
                }
            }
            // li         a2.u32, 0xFF
            c.A2 = 255;
            // Both branches join here, so a2 = 255 is the third blockfill argument in either case.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // li         ra.u32, 0x800E4E74
            c.RA = 2148421236;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // bal        0x800E523C
            blockfill(c, m);
            // addiu      s3.u32, s3.u32, 0x20
            c.S3 = c.S3 + 32;
            // The pointers advance only after the calls, and s1 and s3 stay exactly 8 bytes apart.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(19, 19, 32, c.S3, c.S3 - 32u);
            }
            // addiu      s1.u32, s1.u32, 0x20
            c.S1 = c.S1 + 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(17, 17, 32, c.S1, c.S1 - 32u);
            }
            // addiu      s2.u32, s2.u32, 0x1
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, 1, c.S2, c.S2 - 1u);
            }
            // slti       v0.u32, s2.u32, 0x2
            c.V0 = ((int)c.S2 < 2) ? 1u : 0u;
            // slti compares signed, but s2 only reaches 2, so the sign never matters here.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 18, 2, c.V0, c.S2);
            }
            // bnez       v0.u32, L_800E4E28
            if (c.V0 == 0)
            {
                // Leaves after the second pass. The s0 increment that sat in the branch delay slot
                // still runs once more below.
                break;
            }
            // addiu      s0.u32, s0.u32, 0x22
            c.S0 = c.S0 + 34;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 34, c.S0, c.S0 - 34u);
            }
        }
        // addiu      s0.u32, s0.u32, 0x22
        c.S0 = c.S0 + 34;
        // This is that delay-slot increment on the exit path. s0 is reloaded from the stack before
        // returning, so this value is not used afterwards.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(16, 16, 34, c.S0, c.S0 - 34u);
        }
        // move       s2.u32, zero.u32
        c.S2 = 0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(18, 0, c.S2);
        }
        // lui        v0.u32, 0x8014
        c.V0 = 2148794368;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // addiu      a0.u32, v0.u32, -0x45C
        c.A0 = c.V0 - 1116;
        // a0 = 0x80140000 - 0x45C = 0x8013FBA4, four bytes below the first block base, and a2
        // starts at the same address. So a2+4 reads 0x8013FBA8, 0x8013FBB0 and on in steps of 8,
        // inside the 64 bytes the first loop handed to the block calls. a0+68 = 0x8013FBE8 starts
        // the pair array just after them.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(4, 2, -1116, c.A0, c.V0);
        }
        // move       a2.u32, a0.u32
        c.A2 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(6, 4, c.A2);
        }
        // Eight passes, one per pair. a2 steps 8 bytes through the tested entries, and a0 steps 2
        // bytes through consecutive state bytes (a0+68) and counter bytes (a0+69).
        while (true)
        {
            Interrupts.Poll(c, m);
            // lbu        v0.u32, 0x4(a2.u32)
            c.V0 = b.ReadU8(c.A2 + 4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // lbu        v1.u32, 0x44(a0.u32)
            c.V1 = b.ReadU8(c.A0 + 68);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // sltiu      a1.u32, v0.u32, 0x1
            c.A1 = (c.V0 < 1) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                // a1 is 1 when the tested byte is zero and 0 otherwise; this is the candidate
                // state for the pair.
                PgxpCpu.Sltiu(5, 2, (0x1), c.A1, c.V0);
            }
            // beq        a1.u32, v1.u32, L_800E4F98
            if (c.A1 != c.V1)
            {
                // lbu        v0.u32, 0x45(a0.u32)
                c.V0 = b.ReadU8(c.A0 + 69);
                // Reached only when the stored state differs from the candidate. A match leaves
                // both bytes untouched, including a counter that is partly counted up.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // addiu      v1.u32, v0.u32, 0x1
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, 1, c.V1, c.V0);
                }
                // andi       v0.u32, v0.u32, 0xFF
                c.V0 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, 255, c.V0, c.V0 & 255u);
                }
                // sltiu      v0.u32, v0.u32, 0x6
                var count = c.V0;
                // count keeps the pre-compare counter so the tracker receives the real operand
                // after V0 is overwritten with the boolean.
                c.V0 = (c.V0 < 6) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (0x6), c.V0, count);
                }
                // bnez       v0.u32, L_800E4F84
                if (c.V0 != 0)
                {
                    // sb         v1.u32, 0x45(a0.u32)
                    b.WriteU8((c.A0 + 69), (byte)c.V1);
                    // Counter below 6: it is only incremented, and the stored state is unchanged.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 69, c.V1);
                    }
                }
                else
                {
                    // sb         v1.u32, 0x45(a0.u32)
                    b.WriteU8((c.A0 + 69), (byte)c.V1);
                    // Counter already at 6: it is written as 7, then the new state is committed
                    // and the counter reset to 0, so the net result is a flipped state and a zero
                    // counter. Trace: starting from counter 0 with a persistent mismatch, six
                    // calls store 1 through 6 and the seventh call flips the state.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 69, c.V1);
                    }
                    // sb         a1.u32, 0x44(a0.u32)
                    b.WriteU8((c.A0 + 68), (byte)c.A1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 68, c.A1);
                    }
                    // sb         zero.u32, 0x45(a0.u32)
                    b.WriteU8((c.A0 + 69), (byte)0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.A0 + 69, 0);
                    }
                }
            }
            // addiu      a0.u32, a0.u32, 0x2
            c.A0 = c.A0 + 2;
            // a0 moves to the next 2-byte pair while s2 counts the passes.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 2, c.A0, c.A0 - 2u);
            }
            // addiu      s2.u32, s2.u32, 0x1
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 18, 1, c.S2, c.S2 - 1u);
            }
            // slti       v0.u32, s2.u32, 0x8
            c.V0 = ((int)c.S2 < 8) ? 1u : 0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slti(2, 18, 8, c.V0, c.S2);
            }
            // bnez       v0.u32, L_800E4F58
            if (c.V0 == 0)
            {
                // Exits after the eighth pair. The a2 step below was the branch delay slot and
                // runs once more on exit; a2 is not read afterwards.
                break;
            }
            // addiu      a2.u32, a2.u32, 0x8
            c.A2 = c.A2 + 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 6, 8, c.A2, c.A2 - 8u);
            }
        }
        // addiu      a2.u32, a2.u32, 0x8
        c.A2 = c.A2 + 8;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(6, 6, 8, c.A2, c.A2 - 8u);
        }
        // lw         ra.u32, 0x20(sp.u32)
        c.RA = b.ReadU32((c.SP + 32u));
        // The epilogue reloads ra and s0-s3 from the prologue slots and pops the 40-byte frame. v0
        // is left holding the last slti result, 0.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        // lw         s3.u32, 0x1C(sp.u32)
        c.S3 = b.ReadU32((c.SP + 28u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        }
        // lw         s2.u32, 0x18(sp.u32)
        c.S2 = b.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        }
        // lw         s1.u32, 0x14(sp.u32)
        c.S1 = b.ReadU32((c.SP + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        }
        // lw         s0.u32, 0x10(sp.u32)
        c.S0 = b.ReadU32((c.SP + 16u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        }
        // addiu      sp.u32, sp.u32, 0x28
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, 40, c.SP, c.SP - 40u);
        }
    }

    // nfs4::memset
    // 0x800DC43C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1708)]
    public static void memset(CpuContext c, IMemory m)
    {
        // A delegate registered in slot 1708 runs instead of memset_Orig with the same context and
        // memory, and memset_Orig is then skipped.
        var hook = __HookSlots[1708];
        if (hook != null) { hook(c, m); return; }
        memset_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void memset_Orig(CpuContext c, IMemory m)
    {
        // addiu      t2.u32, zero.u32, 0xA0
        c.T2 = 160;
        // t2 = 0xA0 is the jump target and t1 = 0x2B selects the entry reached there. a0-a2 pass
        // through untouched from the caller.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(10, c.T2);
        }
        // addiu      t1.u32, zero.u32, 0x2B
        c.T1 = 43;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(9, c.T1);
        }
        // jr         t2.u32
        Dispatcher.Call(c, m, c.T2);
        // jr t2 is a tail jump with ra unchanged, so whatever the dispatched routine leaves in v0
        // is what memset's caller sees. Nothing follows the call.
        return;
    }

    // nfs4::fixedmult
    // 0x800DC460
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1709)]
    public static void fixedmult(CpuContext c, IMemory m)
    {
        // Slot 1709 hook, when set, fully replaces fixedmult_Orig.
        var hook = __HookSlots[1709];
        if (hook != null) { hook(c, m); return; }
        fixedmult_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void fixedmult_Orig(CpuContext c, IMemory m)
    {
        // mult       a0.u32, a1.u32
        {
            // A signed 32x32 product widened to 64 bits so no bits are lost; LO gets the low word
            // and HI the high word, as mult does.
            var a_s32 = (int)c.A0; var b_s32 = (int)c.A1; var p = (long)a_s32 * (long)b_s32;
            c.LO = (uint)p; c.HI = (uint)(p >> 32);
        }
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mult(4, 5, c.HI, c.LO, c.A0, c.A1, true);
        }
        // ori        t2.u32, zero.u32, 0x8000
        c.T2 = 32768u;
        // 0x8000 is one half in 16.16 format. Adding it before the low 16 bits are dropped rounds
        // to nearest, with ties going toward positive.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(10, 0, 32768, c.T2, 0);
        }
        // mflo       t0.u32
        c.T0 = c.LO;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mflo(8, c.T0, c.LO);
        }
        // mfhi       t1.u32
        c.T1 = c.HI;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Mfhi(9, c.T1, c.HI);
        }
        // addu       t0.u32, t0.u32, t2.u32
        c.T0 = c.T0 + c.T2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(8, 8, 10, c.T0, c.T0 - c.T2, c.T2);
        }
        // sltu       t2.u32, t0.u32, t2.u32
        var rounding = c.T2;
        // rounding keeps 0x8000 for the tracker before t2 is reused. sltu detects an unsigned wrap
        // of the low-word add, since the sum is below the addend only if it carried, and the carry
        // goes into t1. Trace: a0 = -1 and a1 = 0x8000 give LO = 0xFFFF8000 and HI = 0xFFFFFFFF.
        // The add wraps LO to 0, the carry makes HI 0, and the result is 0.
        c.T2 = (c.T0 < c.T2) ? 1u : 0u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sltu(10, 8, 10, c.T2, c.T0, rounding);
        }
        // addu       t1.u32, t1.u32, t2.u32
        c.T1 = c.T1 + c.T2;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(9, 9, 10, c.T1, c.T1 - c.T2, c.T2);
        }
        // srl        t2.u32, t0.u32, 16
        c.T2 = c.T0 >> 16;
        // The result is bits 16 to 47 of the rounded product: the top half of the low word joined
        // with the bottom half of the high word, with higher bits dropped. Trace: 0x18000 (1.5)
        // times 0x20000 (2.0) gives HI = 3 and LO = 0, there is no carry, and v0 = 0x30000 (3.0).
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Srl(10, 8, 16, c.T2, c.T0);
        }
        // sll        t3.u32, t1.u32, 16
        c.T3 = c.T1 << 16;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(11, 9, 16, c.T3, c.T1);
        }
        // or         v0.u32, t2.u32, t3.u32
        c.V0 = c.T2 | c.T3;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Bitwise(2, 10, 11, c.V0, c.T2, c.T3);
        }
        // Only v0 carries the result; t0-t3, HI and LO are left changed.
        return;
    }

    // nfs4::transpose
    // 0x800DC10C
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1710)]
    public static void transpose(CpuContext c, IMemory m)
    {
        // Slot 1710 hook, when set, runs in place of transpose_Orig.
        var hook = __HookSlots[1710];
        if (hook != null) { hook(c, m); return; }
        transpose_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void transpose_Orig(CpuContext c, IMemory m)
    {
        var b = (PSMemory)m;
        // beq        a0.u32, a1.u32, L_800DC1EC
        if (c.A0 != c.A1)
        {
            // lw         v0.u32, 0x0(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 0u));
            // Distinct buffers: each holds nine 32-bit words as three rows of 12 bytes. The word
            // at source offset 12r+4k is written to destination offset 12k+4r, giving the
            // transpose. Each word is read immediately before its own write.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 0u, c.V0);
            }
            // sw         v0.u32, 0x0(a1.u32)
            b.WriteU32((c.A1 + 0u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 0u, c.V0);
            }
            // lw         v0.u32, 0xC(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 12u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 12u, c.V0);
            }
            // sw         v0.u32, 0x4(a1.u32)
            b.WriteU32((c.A1 + 4u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 4u, c.V0);
            }
            // lw         v0.u32, 0x18(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 24u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 24u, c.V0);
            }
            // sw         v0.u32, 0x8(a1.u32)
            b.WriteU32((c.A1 + 8u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 8u, c.V0);
            }
            // lw         v0.u32, 0x4(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 4u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 4u, c.V0);
            }
            // sw         v0.u32, 0xC(a1.u32)
            b.WriteU32((c.A1 + 12u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 12u, c.V0);
            }
            // lw         v0.u32, 0x10(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
            }
            // sw         v0.u32, 0x10(a1.u32)
            b.WriteU32((c.A1 + 16u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 16u, c.V0);
            }
            // lw         v0.u32, 0x1C(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 28u, c.V0);
            }
            // sw         v0.u32, 0x14(a1.u32)
            b.WriteU32((c.A1 + 20u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 20u, c.V0);
            }
            // lw         v0.u32, 0x8(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 8u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
            }
            // sw         v0.u32, 0x18(a1.u32)
            b.WriteU32((c.A1 + 24u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 24u, c.V0);
            }
            // lw         v0.u32, 0x14(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 20u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 20u, c.V0);
            }
            // sw         v0.u32, 0x1C(a1.u32)
            b.WriteU32((c.A1 + 28u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 28u, c.V0);
            }
            // lw         v0.u32, 0x20(a0.u32)
            c.V0 = b.ReadU32((c.A0 + 32u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.A0 + 32u, c.V0);
            }
            // sw         v0.u32, 0x20(a1.u32)
            b.WriteU32((c.A1 + 32u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 + 32u, c.V0);
            }
            // The copy path ends here so that the in-place swap below runs only when a0 equals a1.
            return;
        }

        // lw         a2.u32, 0xC(a1.u32)
        c.A2 = b.ReadU32((c.A1 + 12u));
        // Same buffer: the diagonal at offsets 0, 16 and 32 already matches, so only three pairs
        // are swapped: offsets 4 and 12, 8 and 24, 20 and 28.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A1 + 12u, c.A2);
        }
        // lw         a0.u32, 0x4(a1.u32)
        c.A0 = b.ReadU32((c.A1 + 4u));
        // Offsets 4, 8 and 20 are held in registers before any overwrite so no element is lost. a0
        // is reused for this, and a1 alone still points at the matrix afterwards.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, c.A1 + 4u, c.A0);
        }
        // lw         v1.u32, 0x8(a1.u32)
        c.V1 = b.ReadU32((c.A1 + 8u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A1 + 8u, c.V1);
        }
        // lw         v0.u32, 0x14(a1.u32)
        c.V0 = b.ReadU32((c.A1 + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.A1 + 20u, c.V0);
        }
        // sw         a2.u32, 0x4(a1.u32)
        b.WriteU32((c.A1 + 4u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.A1 + 4u, c.A2);
        }
        // lw         a2.u32, 0x18(a1.u32)
        c.A2 = b.ReadU32((c.A1 + 24u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A1 + 24u, c.A2);
        }
        // sw         a2.u32, 0x8(a1.u32)
        b.WriteU32((c.A1 + 8u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.A1 + 8u, c.A2);
        }
        // lw         a2.u32, 0x1C(a1.u32)
        c.A2 = b.ReadU32((c.A1 + 28u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(6, c.A1 + 28u, c.A2);
        }
        // sw         a0.u32, 0xC(a1.u32)
        b.WriteU32((c.A1 + 12u), c.A0);
        // The saved originals of offsets 4, 8 and 20 now go to offsets 12, 24 and 28, completing
        // the three swaps.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(4, c.A1 + 12u, c.A0);
        }
        // sw         v1.u32, 0x18(a1.u32)
        b.WriteU32((c.A1 + 24u), c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(3, c.A1 + 24u, c.V1);
        }
        // sw         v0.u32, 0x1C(a1.u32)
        b.WriteU32((c.A1 + 28u), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A1 + 28u, c.V0);
        }
        // sw         a2.u32, 0x14(a1.u32)
        b.WriteU32((c.A1 + 20u), c.A2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(6, c.A1 + 20u, c.A2);
        }
        return;
    }

    // nfs4::rdiv
    // 0x800DC920
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [HookSlot(1711)]
    public static void rdiv(CpuContext c, IMemory m)
    {
        // Slot 1711 works like the other slots: a registered delegate runs instead of rdiv_Orig,
        // and the method returns right after it.
        var hook = __HookSlots[1711];
        if (hook != null) { hook(c, m); return; }
        rdiv_Orig(c, m);
    }

}
