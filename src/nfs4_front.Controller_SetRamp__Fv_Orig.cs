/*
 * These routines work on the emulated CPU registers in CpuContext and on the emulated memory,
 * taking their arguments from A registers and leaving any result in V0.
 * Controller_SetRamp__Fv_Orig makes two passes over a per-index data block. Each pass sets three
 * flag bytes, picks an entry from a word table, and clears each flag whose pad test returns 1.
 * AnimKeyPoints__23tScreenControllerConfigbT1_Orig maps a mode byte and two flag arguments to a
 * small constant. The two HookSlot methods run a registered delegate from nfs4_front.__HookSlots
 * when one is set, and otherwise call the matching _Orig body. Whenever Pgxp.CpuTracking is on,
 * each register or memory step is mirrored into PgxpCpu so that its tracked values stay in step
 * with the registers.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// Reads no arguments. It keeps S0–S5 and RA in a 48-byte stack frame, because the S
        /// registers carry the loop state across the calls below, and it puts them back before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Controller_SetRamp__Fv_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            {
                uint t0 = (c.SP);
                // Registers are stored at offsets 16 through 40 of this frame and reloaded from
                // the same offsets before SP is raised by 48 again.
                c.SP = (uint)(((int)c.SP - 48));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-48)), c.SP, t0); }
            }
            mem.WriteU32(c.SP + 24u, (c.S2));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
            { uint t0 = c.S2; c.S2 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); } }
            c.V0 = unchecked((uint)(((int)(((0x8011u << 16)))))); if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 32u, (c.S4));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
            {
                uint t0 = (c.V0);
                // S4 = 0x80110000 + 22712 = 0x801158B8. This is the base of the per-index block:
                // halfwords at +862, row bytes at +866, and flag bytes at +791, +793 and +795,
                // each offset by the index.
                c.S4 = (uint)(((int)c.V0 + 22712));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, 22712, c.S4, t0); }
            }
            c.V0 = unchecked((uint)(((int)(((0x8012u << 16)))))); if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            mem.WriteU32(c.SP + 36u, (c.S5));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, c.SP + 36u, c.S5); }
            {
                uint t0 = (c.V0);
                // S5 = 0x80120000 + 8428 = 0x801220EC. This is the base of a table of 4-byte
                // words, addressed as 4 * (39 * row + column).
                c.S5 = (uint)(((int)c.V0 + 8428));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 2, 8428, c.S5, t0); }
            }
            mem.WriteU32(c.SP + 28u, (c.S3));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
            // S3 holds the constant 1 that each func_800DD940 result is compared against.
            c.S3 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
            mem.WriteU32(c.SP + 40u, (c.RA));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }
            mem.WriteU32(c.SP + 20u, (c.S1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
            mem.WriteU32(c.SP + 16u, (c.S0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            // The only exit is the break below, taken once the counter reaches 2, so the body runs
            // for index 0 and index 1 only.
            while (true)
            {
                // Polling once per pass lets pending interrupts be serviced during the loop.
                Interrupts.Poll(c, m);
                {
                    uint t0 = (c.S2);
                    c.V0 = (uint)((int)c.S2 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 16, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    // Shifting left and then arithmetically right by 16 sign-extends the counter's
                    // low halfword. The values 0 and 1 pass through unchanged.
                    c.V1 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 16, c.V1, t0); }
                }
                {
                    uint t0 = (c.V1);
                    // V0 becomes 1 while the index is below 2. A result of 0 ends the loop.
                    c.V0 = (((int)c.V1 < 2) ? 1u : 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 2, c.V0, t0); }
                }
                if (c.V0 == 0)
                {
                    {
                        uint t0 = (c.V1);
                        c.V0 = (uint)((int)c.V1 << 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t0); }
                    }
                    break;
                }
                {
                    uint t0 = (c.V1);
                    c.V0 = (uint)((int)c.V1 << 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    // The index is doubled because the entries are halfwords. For index 1 the load
                    // below reads S4 + 2 + 862 = S4 + 864.
                    c.V0 = (uint)((int)c.V0 + (int)c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 20, c.V0, t0, c.S4); }
                }
                {
                    uint t0 = (c.V0);
                    // The halfword is sign-extended. It is then compared only against 35, 83 and
                    // 115.
                    c.V1 = ((uint)(((short)(mem.ReadU16(c.V0 + 862u)))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 + 862u, c.V1); }
                }
                c.V0 = 35; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Column choice: 35 gives column 0, 83 or 115 gives column 1, and any other value
                // gives column 2.
                if (c.V1 == c.V0)
                {
                    c.V0 = 83; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                }
                else
                {
                    c.V0 = 83; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 115; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A0 = 1;
                    }
                    else
                    {
                        c.V0 = 115; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.A0 = (c.V1 == c.V0) ? 1u : 2u;
                    }
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                }
                {
                    uint t0 = (c.S2);
                    c.V0 = (uint)((int)c.S2 << 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 16, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    // S0 = S4 + index, a byte stride. For index 1 the flags sit at S4 + 792, 794
                    // and 796, and the row byte at S4 + 867.
                    c.S0 = (uint)((int)c.V0 + (int)c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 2, 20, c.S0, t0, c.S4); }
                }
                // This unsigned byte is the row of the word table.
                c.V1 = mem.ReadU8(c.S0 + 866u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // All three flags are set to 1 first. Each one is cleared below only when its own
                // test returns 1.
                mem.WriteU8(c.S0 + 793u, ((byte)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 793u, c.V0); }
                mem.WriteU8(c.S0 + 795u, ((byte)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 795u, c.V0); }
                mem.WriteU8(c.S0 + 791u, ((byte)(c.V0)));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 791u, c.V0); }
                {
                    uint t0 = (c.V1);
                    // These steps compute ((row * 4 + row) * 8 - row) = 39 * row, then add the
                    // column and multiply by 4.
                    c.V0 = (uint)((int)c.V1 << 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 + (int)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t0, c.V1); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 << 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 - (int)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t0, c.V1); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 + (int)c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, t0, c.A0); }
                }
                {
                    uint t0 = (c.V0);
                    c.V0 = (uint)((int)c.V0 << 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t0); }
                }
                {
                    uint t0 = (c.V0);
                    // Example: row 2 and column 1 give (78 + 1) * 4 = 316, so S1 = S5 + 316.
                    c.S1 = (uint)((int)c.V0 + (int)c.S5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 2, 21, c.S1, t0, c.S5); }
                }
                {
                    uint t0 = (c.V0);
                    // The entry's first word goes to GetPSXPadValue__Fii as A0, with A1 = 0.
                    c.A0 = (mem.ReadU32(c.S1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1, c.A0); }
                }
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                // RA is set to the return address of this call site, so any callee that reads RA
                // sees the value it expects.
                c.RA = 0x80043704; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetPSXPadValue__Fii(c, m);
                {
                    uint t0 = (c.V0);
                    // The value returned by the pad routine becomes the argument to func_800DD940.
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                }
                c.RA = 0x8004370C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DD940(c, m);
                // A result equal to S3 (1) clears flag +791. The three checks pair the entry words
                // at +0, +24 and +36 with the flags at +791, +793 and +795 in that order.
                if (c.V0 == c.S3)
                {
                    mem.WriteU8(c.S0 + 791u, ((byte)(0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 791u, 0); }
                }
                {
                    uint t0 = (c.S1);
                    // The second test reads the word 24 bytes into the same table entry.
                    c.A0 = (mem.ReadU32(c.S1 + 24u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 24u, c.A0); }
                }
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.RA = 0x80043724; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetPSXPadValue__Fii(c, m);
                {
                    uint t0 = (c.V0);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                }
                c.RA = 0x8004372C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DD940(c, m);
                if (c.V0 == c.S3)
                {
                    mem.WriteU8(c.S0 + 793u, ((byte)(0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 793u, 0); }
                }
                {
                    uint t0 = (c.S1);
                    // The third test reads the word 36 bytes into the entry.
                    c.A0 = (mem.ReadU32(c.S1 + 36u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S1 + 36u, c.A0); }
                }
                c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                c.RA = 0x80043744; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                GetPSXPadValue__Fii(c, m);
                {
                    uint t0 = (c.V0);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 2, c.A0); }
                }
                c.RA = 0x8004374C; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                nfs4_nfs4.func_800DD940(c, m);
                if (c.V0 == c.S3)
                {
                    mem.WriteU8(c.S0 + 795u, ((byte)(0)));
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 795u, 0); }
                }
                {
                    uint t0 = (c.S2);
                    // Moves to the next index. The check at the top of the loop ends it after
                    // index 1.
                    c.S2 = (uint)((int)c.S2 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, t0); }
                }
            }
            // Reloads RA and S0–S5 from the frame, so the caller sees its registers as they were.
            c.RA = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }
            c.S5 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 36u, c.S5); }
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
            {
                uint t0 = (c.SP);
                c.SP = (uint)(((int)c.SP + 48));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 48, c.SP, t0); }
            }
        }

        /// <summary>
        /// If slot 742 holds a delegate, that delegate runs instead of the body and the body is
        /// skipped entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(742)]
        public static void AnimKeyPoints__23tScreenControllerConfigbT1(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = nfs4_front.__HookSlots[742];
            if (hook != null) { hook(c, m); return; }
            AnimKeyPoints__23tScreenControllerConfigbT1_Orig(c, m);
        }

        /// <summary>
        /// Returns in V0 a value chosen from the mode byte at A0 + 372 and the arguments A1 and A2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AnimKeyPoints__23tScreenControllerConfigbT1_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU8(c.A0 + 372u);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Mode 2 has its own table. With A1 and A2 as (nonzero, 0) it gives 20, (nonzero,
            // nonzero) gives 0, (0, 0) gives 20, and (0, nonzero) gives 40.
            if (c.V1 == c.V0)
            {
                if (c.A1 != 0)
                {
                    c.V0 = 20; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Returning here leaves V0 = 20 for A1 nonzero and A2 zero.
                    if (c.A2 == 0) return;
                    Interrupts.Poll(c, m);
                    c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                    return;
                }
                c.V0 = 20; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // With both arguments zero, V0 stays 20. Otherwise A2 is nonzero and the result
                // becomes 40.
                if (c.A2 == 0) return;
                c.V0 = 40; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                return;
            }
            {
                uint t0 = (c.A2);
                uint _mv = (c.A1);
                // This is a bitwise AND, not a logical test. A1 = 1 and A2 = 2 give 0, which falls
                // through to the result 24.
                c.V0 = t0 & _mv;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 6, 5, c.V0, t0, _mv); }
            }
            // Arguments that share any set bit return 0 after an interrupt poll.
            if (c.V0 != 0)
            {
                Interrupts.Poll(c, m);
                c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                return;
            }
            // Both arguments zero return 0. A2 zero with A1 nonzero skips that return and ends at
            // 24.
            if (c.A2 == 0)
            {
                c.V0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }
                if (c.A1 == 0) return;
            }
            // Any remaining case returns 24, for example A1 = 0 with A2 = 5.
            c.V0 = 24; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }

        /// <summary>
        /// If slot 743 holds a delegate, that delegate replaces
        /// CheckConfigs__23tScreenControllerConfig_Orig for this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(743)]
        public static void CheckConfigs__23tScreenControllerConfig(CpuContext c, IMemory m)
        {
            Action<CpuContext, IMemory> hook = nfs4_front.__HookSlots[743];
            if (hook != null) { hook(c, m); return; }
            CheckConfigs__23tScreenControllerConfig_Orig(c, m);
        }
    }
}
