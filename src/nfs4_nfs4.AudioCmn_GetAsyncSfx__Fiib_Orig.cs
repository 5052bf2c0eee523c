/*
 * Looks up or registers a record in a fixed table of 32 records, 24 bytes each, by running the
 * routine's MIPS instructions one at a time against the CPU context and emulated memory. A first
 * scan looks for a record whose offset-0 and offset-4 words match A0 and A1. On a match it
 * refreshes the record's offset-12 word from a global and returns the record's offset-8 word.
 * Otherwise a second scan finds a free slot, and when A2 is zero a full table falls back to
 * AudioCmn_RemoveOldestAsyncSfx__Fi. In that case a count from CopSpeak_SfxQueued__Fv and a call
 * to func_8009B09C on a stack buffer must both pass before the record is written. Every path other
 * than a match returns -1 in V0.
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
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AudioCmn_GetAsyncSfx__Fiib_Orig(CpuContext c, IMemory m)
    {
        // The cast gives access to the typed read and write methods, so the memory passed in must
        // be a PSMemory or the cast throws.
        var b = (PSMemory)m;
        {
            // Sets up a 72-byte frame: S0–S3 and RA are saved at SP+48 to SP+64, and the block at
            // SP+16 is a scratch buffer for the two func_ calls.
            uint prev_SP = c.SP;
            c.SP = c.SP - 72u;
            // PGXP gets the same operation with MIPS register numbers (29 = SP), so its shadow
            // state follows each register and memory change when CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, prev_SP);
        }
        {
            b.WriteU32(c.SP + 52u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 52u, c.S1);
        }
        {
            // The arguments move into callee-saved registers so they survive the calls below: S1 =
            // A0, S2 = A1 (the two key words) and S3 = A2 (the flag that skips the calls).
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        }
        {
            b.WriteU32(c.SP + 56u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 56u, c.S2);
        }
        {
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
        }
        {
            b.WriteU32(c.SP + 60u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 60u, c.S3);
        }
        {
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
        }
        {
            b.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 48u, c.S0);
        }
        {
            // S0 is the slot index and A0 walks the table from its base address.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        {
            uint prev_V0 = c.V0;
            c.A0 = c.V0 - 520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -520, c.A0, prev_V0);
        }
        {
            b.WriteU32(c.SP + 64u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 64u, c.RA);
        }

    // Interrupts are polled at each loop head, once per slot visited.
    L_80043AA0:
        Interrupts.Poll(c, m);
        {
            uint prev_S0 = c.S0;
            // This is a signed compare, so the scan ends when S0 reaches 32 and control moves to
            // the free-slot scan.
            c.V0 = (uint)(((int)c.S0 < 32)?1:0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)32u, c.V0, prev_S0);
        }
        {
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        }
        if (c.V0 == 0u) goto L_80043B5C;
        {
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        }
        // A slot matches only when its offset-4 word equals S2 and its offset-0 word equals S1,
        // and the offset-4 word is checked first.
        if (c.S2 != c.V0) goto L_80043B10;
        {
            c.V0 = b.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        }
        if (c.S1 == c.V0) goto L_80043CF0;

    L_80043B10:
        {
            uint prev_V1 = c.V1;
            // Moves to the next slot 24 bytes on, so slot n sits at base + 24*n.
            c.A0 = c.V1 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 24, c.A0, prev_V1);
        }
        {
            uint prev_S0 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev_S0);
        }
        goto L_80043AA0;

    // With no match, the scan restarts at slot 0 and looks for a record whose offset-4 word is -1,
    // which marks it free.
    L_80043B5C:
        {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        {
            c.A0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        {
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        {
            uint prev_V0 = c.V0;
            c.V1 = c.V0 - 520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -520, c.V1, prev_V0);
        }

    L_80043B88:
        Interrupts.Poll(c, m);
        {
            c.V0 = b.ReadU32(c.V1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 4u, c.V0);
        }
        // On a free slot S0 keeps that slot's index; after 32 occupied slots S0 ends at 32, which
        // later tests treat as a full table.
        if (c.V0 == c.A0) goto L_80043BD4;
        {
            uint prev_S0 = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev_S0);
        }
        {
            uint prev_S0 = c.S0;
            c.V0 = (uint)(((int)c.S0 < 32)?1:0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)32u, c.V0, prev_S0);
        }
        if (c.V0 == 0u) goto L_80043BC8;
        {
            uint prev_V1 = c.V1;
            c.V1 = c.V1 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, prev_V1);
        }
        goto L_80043B88;

    L_80043BC8:
        {
            uint prev_V1 = c.V1;
            c.V1 = c.V1 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, prev_V1);
        }
    L_80043BD4:
        if (c.S3 == 0u) goto L_80043BEC;
        {
            uint prev_S0 = c.S0;
            c.V0 = (uint)((c.S0 < 32u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)32u, c.V0, prev_S0);
        }
        goto L_80043CA0;

    L_80043BEC:
        {
            uint prev_S0 = c.S0;
            c.V0 = (uint)((c.S0 < 32u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)32u, c.V0, prev_S0);
        }
        {
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // When S3 is zero and the table is full, AudioCmn_RemoveOldestAsyncSfx__Fi is called with
        // A0 = S1 and its result becomes the slot index.
        if (c.S0 == c.V0) goto L_80043C5C;
        {
            uint prev_S0 = c.S0;
            c.V0 = (uint)((c.S0 < 32u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)32u, c.V0, prev_S0);
        }
        goto L_80043CA0;

    L_80043C5C:
        {
            uint prev_S0 = c.S0;
            c.V0 = (uint)((c.S0 < 32u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)32u, c.V0, prev_S0);
        }
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        }
        // RA is set to the emulated return address before the direct C# call, as a MIPS jal would
        // leave it.
        c.RA = 2147972020u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        AudioCmn_RemoveOldestAsyncSfx__Fi(c, m);
        {
            c.S0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
        }
        {
            uint prev_S0 = c.S0;
            // This is an unsigned test, so a result of -1 (0xFFFFFFFF) fails, as does 32 or more,
            // and the routine then returns -1.
            c.V0 = (uint)((c.S0 < 32u) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 16, (ushort)32u, c.V0, prev_S0);
        }

    // V0 holds S0 < 32 from whichever path arrived here, and zero means there is no usable slot.
    L_80043CA0:
        if (c.V0 != 0u) goto L_80043CB0;
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        goto L_80043F90;

    L_80043CB0:
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // A nonzero S3 writes the record at once, while a zero S3 first goes through the queue
        // check and the two calls.
        if (c.S3 != 0u) goto L_80043CD4;
        {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        goto L_80043D50;

    L_80043CD4:
        {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        {
            uint prev_V1 = c.V1;
            c.V1 = c.V1 - 520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -520, c.V1, prev_V1);
        }
        goto L_80043F34;

    L_80043CF0:
        {
            // On a match A0 still points at the matching record. Its offset-8 word is loaded into
            // V0 as the result before its offset-12 word is overwritten with the global read here.
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        {
            c.V1 = b.ReadU32(c.V1 + 4294964072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4294964072u, c.V1);
        }
        {
            c.V0 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8u, c.V0);
        }
        {
            b.WriteU32(c.A0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 12u, c.V1);
        }
        goto L_80043F90;

    L_80043D50:
        {
            c.RA = 2147972080u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        }
        CopSpeak_SfxQueued__Fv(c, m);
        {
            uint prev_V0 = c.V0;
            // The request goes ahead only while CopSpeak_SfxQueued__Fv returns less than 6
            // (signed); 6 or more returns -1 without touching the table.
            c.V0 = (uint)(((int)c.V0 < 6)?1:0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)6, c.V0, prev_V0);
        }
        if (c.V0 != 0u) goto L_80043D8C;
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        goto L_80043F90;

    L_80043D8C:
        {
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        {
            uint prev_SP = c.SP;
            // func_8009A0D0 gets SP+16 first. After it returns, A0 is rebuilt because it is
            // caller-saved. SP+40 (S2), SP+45 (1) and SP+46 (low byte of S1) are then filled
            // before func_8009B09C gets the same address.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev_SP);
        }
        c.RA = 2147972100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8009A0D0(c, m);
        {
            uint prev_SP = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev_SP);
        }
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        {
            b.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
        }
        {
            b.WriteU8(c.SP + 45u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 45u, c.V0);
        }
        {
            b.WriteU8(c.SP + 46u, (byte)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 46u, c.S1);
        }
        c.RA = 2147972124u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8009B09C(c, m);
        {
            c.V1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        }
        // A -1 result from func_8009B09C skips the record write and returns -1.
        if (c.V0 != c.V1) goto L_80043F28;
        {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        goto L_80043F70;

    L_80043F28:
        {
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        {
            uint prev_V1 = c.V1;
            c.V1 = c.V1 - 520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -520, c.V1, prev_V1);
        }

    L_80043F34:
        {
            uint prev_S0 = c.S0;
            // The slot address is base + S0*24, built as (S0*2 + S0) << 3; for S0 = 5 the steps
            // give 10, 15 and then 120 bytes.
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, prev_S0);
        }
        {
            uint prev_V0 = c.V0;
            uint prev_S0 = c.S0;
            c.V0 = prev_V0 + prev_S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev_V0, prev_S0);
        }
        {
            uint prev_V0 = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, prev_V0);
        }
        {
            uint prev_V0 = c.V0;
            uint prev_V1 = c.V1;
            c.V0 = prev_V0 + prev_V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev_V0, prev_V1);
        }
        {
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        {
            // Only offsets 0, 4 and 12 are written here, so the offset-8 word that a later match
            // returns keeps its old value.
            b.WriteU32(c.V0, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0, c.S1);
        }
        {
            b.WriteU32(c.V0 + 4u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V0 + 4u, c.S2);
        }
        {
            c.V1 = b.ReadU32(c.V1 + 4294964072u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + 4294964072u, c.V1);
        }
        {
            b.WriteU32(c.V0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 12u, c.V1);
        }

    L_80043F70:
        {
            // V0 is set to -1 here, so paths that write a record also return -1 and not the slot
            // index.
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }

    L_80043F90:
        {
            // The epilogue restores RA and S0–S3 from the prologue's slots and pops the 72-byte
            // frame, with V0 carrying the result.
            c.RA = b.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 64u, c.RA);
        }
        {
            c.S3 = b.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 60u, c.S3);
        }
        {
            c.S2 = b.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 56u, c.S2);
        }
        {
            c.S1 = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 52u, c.S1);
        }
        {
            c.S0 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 48u, c.S0);
        }
        {
            uint prev_SP = c.SP;
            c.SP = c.SP + 72u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, prev_SP);
        }
    }

    /// <summary>
    /// A delegate installed in __HookSlots[505] runs instead of AudioCmn_Init__Fv_Orig, and the
    /// original runs only when the slot is null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(505)]
    public static void AudioCmn_Init__Fv(CpuContext c, IMemory m) { var hook = __HookSlots[505]; if (hook != null) { hook(c, m); return; } AudioCmn_Init__Fv_Orig(c, m); }
}
}
