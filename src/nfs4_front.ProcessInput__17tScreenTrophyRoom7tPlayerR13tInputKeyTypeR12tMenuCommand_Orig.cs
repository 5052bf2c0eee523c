/*
 * Handles one input key for a trophy-room screen, translated from MIPS into operations on a
 * CpuContext register file and emulated memory. A0 holds the screen object, A1 a player value, A2
 * a pointer to the key code and A3 a pointer to a menu-command record. Key 2 writes a command into
 * that record. Keys 512 and 1024 move a 16-bit selection by half of a 16-bit count, with a sound.
 * Keys 2048 and 4096 step the selection down or up with wrap-around. The same four arguments are
 * then always passed to func_800268F8. Each `if(Pgxp.CpuTracking)` line repeats the step above it
 * for PGXP register tracking.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;


namespace Recompiled;

public static partial class nfs4_front
{
    /// <summary>
    /// Callers must put the four arguments in A0–A3. The only results are the memory writes,
    /// because every saved register and SP are restored before returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public static void ProcessInput__17tScreenTrophyRoom7tPlayerR13tInputKeyTypeR12tMenuCommand_Orig(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
        PSMemory b = (PSMemory)m;

        uint d = default(uint);
        uint f = default(uint);
        uint v0 = default(uint);
        uint v1 = default(uint);
        // Opens a 40-byte stack frame. S0–S3 and RA are saved at offsets 16–32, and each is read
        // back from the same slot at the end.
        c.SP = c.SP - 40u;
if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, c.SP + 40u);
        b.WriteU32(c.SP + 16, c.S0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        c.S0 = c.A0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        b.WriteU32(c.SP + 28, c.S3);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        c.S3 = c.A1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
        b.WriteU32(c.SP + 20, c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A2;
        if(Pgxp.CpuTracking) PgxpCpu.Move(17, 6, c.S1);
        b.WriteU32(c.SP + 24, c.S2);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        b.WriteU32(c.SP + 32, c.RA);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        // The key code is read through the pointer in A2 (kept in S1). Each later key check reads
        // it again from memory.
        c.V1 = b.ReadU32(c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = 2u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80026E84;
        c.S2 = c.A3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
        // The constant plus 7904 forms a fixed global address. The word stored there, plus 512,
        // becomes the second field of the command record.
        c.V0 = 2147811328u;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = b.ReadU32(c.V0 + 7904);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 7904, c.V0);
        c.V1 = 1u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Command value 1 goes into the first word of the record that A3 (kept in S2) points to.
        b.WriteU32(c.S2, c.V1);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S2, c.V1);
        f = c.V0;
        c.V0 = c.V0 + 512;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)512, c.V0, f);
        b.WriteU32(c.S2 + 4, c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 4, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        goto L_80026E9C;
    L_80026E84:
        c.S2 = c.A3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
    L_80026E9C:
        c.V0 = 512u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Keys 512 and 1024 reach the same block, and V0 is already 2048 for the later check. Any
        // other key skips straight to the 2048 test.
        if (c.V1 == c.V0) {
            c.V0 = 1024u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 1024u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 2048u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_80026FEC;
            }
            c.V0 = 2048u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // The word at offset 208 is an index. The selection being edited is the halfword at screen
        // + index*2 + 212, and the count is the halfword at screen + 140.
        c.V1 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 208, c.V1);
        c.V0 = b.ReadU16(c.S0 + 140);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140, c.V0);
        v1 = c.V1;
        c.V1 = c.V1 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v1);
        v0 = c.S0;
        v1 = c.V1;
        c.A1 = v0 + v1;
if(Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 3, c.A1, v0, v1);
        v1 = c.V0;
        // Sign-extends the count, then halves it with rounding toward zero by adding the sign bit
        // before the arithmetic shift. For example, 7 gives 3 and -3 gives -1.
        c.V0 = c.V0 << 16;
if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, v1);
        f = c.V0;
        c.V1 = (uint)((int)c.V0 >> 16);
if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, f);
        v0 = c.V0;
        c.V0 = c.V0 >> 31;
if(Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, v0);
        v1 = c.V1;
        v0 = c.V0;
        c.V1 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1, v0);
        v1 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 1);
if(Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, v1);
        // The same halfword is read twice. V0 is the sign-extended copy used for the comparison,
        // and A0 is the zero-extended copy used for the arithmetic; the 16-bit store truncates the
        // result.
        c.V0 = (uint)(short)b.ReadU16(c.A1 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 212, c.V0);
        c.A0 = b.ReadU16(c.A1 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 212, c.A0);
        v0 = c.V0;
        v1 = c.V1;
        c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
        // A selection at or above half the count has half subtracted and uses sound 4. One below
        // half has half added and uses sound 3. With a count of 10, selection 3 becomes 8 and
        // selection 7 becomes 2.
        if (c.V0 == 0) {
            v0 = c.A0;
            v1 = c.V1;
            c.V0 = v0 + v1;
if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, v0, v1);
            goto L_80026F04;
        }
        v0 = c.A0;
        v1 = c.V1;
        c.V0 = v0 + v1;
if(Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 3, c.V0, v0, v1);
        b.WriteU16(c.A1 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 212, c.V0);
        c.A0 = 3u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        goto L_80026F08;
    L_80026F04:
        v0 = c.A0;
        v1 = c.V1;
        c.V0 = v0 - v1;
if(Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, v0, v1);
        b.WriteU16(c.A1 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 212, c.V0);
        c.A0 = 4u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    L_80026F08:
        c.RA = 2147748660u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // RA is loaded first, as a MIPS jal would do. A0 (3 or 4) selects the sound effect.
        nfs4_nfs4.AudioCmn_PlayFESFX__Fi(c, m);
        // Screen + index*2 is computed again after the call. Only S0 is relied on to survive it.
        c.V0 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v1);
        v0 = c.S0;
        v1 = c.V0;
        c.A0 = v0 + v1;
if(Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, v0, v1);
        c.V0 = (uint)(short)b.ReadU16(c.A0 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 212, c.V0);
        c.V1 = (uint)(short)b.ReadU16(c.S0 + 140);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 140, c.V1);
        // A positive selection below the count is kept. A positive selection at or above the count
        // is replaced by the count. For a selection at or below zero, the count's sign decides: a
        // positive count keeps the selection and a non-positive count replaces it.
        if ((int)c.V0 <= 0) {
            v0 = c.V0;
            v1 = c.V1;
            c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
            if ((int)c.V1 <= 0) goto L_80026F94;
            goto L_80026F90;
        }
        v0 = c.V0;
        v1 = c.V1;
        c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
        if (c.V0 != 0u) goto L_80026F90;
        goto L_80026F94;
    L_80026F90:
        c.V0 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v1);
        v1 = c.S0;
        v0 = c.V0;
        c.V0 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, v1, v0);
        c.V1 = (uint)(short)b.ReadU16(c.V0 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 212, c.V1);
        c.V0 = b.ReadU16(c.V0 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V0 + 212, c.V0);
        // On the keep path, a negative selection is stored as 0 and any other value is written
        // back unchanged.
        if ((int)c.V1 >= 0) goto L_80026FD4;
        c.V0 = 0u;
        if(Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
        goto L_80026FD4;
    L_80026F94:
        c.V0 = b.ReadU16(c.S0 + 140);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140, c.V0);
    L_80026FD4:
        b.WriteU16(c.A0 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 212, c.V0);
        c.V1 = b.ReadU32(c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = 2048u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    L_80026FEC:
        if (c.V1 != c.V0) goto L_8002704C;
        c.V1 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 208, c.V1);
        v1 = c.V1;
        c.V1 = c.V1 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v1);
        v1 = c.S0;
        v0 = c.V1;
        c.V1 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, v1, v0);
        c.V0 = b.ReadU16(c.V1 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 212, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 - 1u;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v1);
        b.WriteU16(c.V1 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 212, c.V0);
        c.V0 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v1);
        v1 = c.S0;
        v0 = c.V0;
        c.V1 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 2, c.V1, v1, v0);
        c.V0 = (uint)(short)b.ReadU16(c.V1 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 212, c.V0);
        if ((int)c.V0 >= 0) goto L_8002704C;
        c.V0 = b.ReadU16(c.S0 + 140);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 - 1u;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, v1);
        b.WriteU16(c.V1 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 212, c.V0);
    L_8002704C:
        c.V1 = b.ReadU32(c.S1);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1, c.V1);
        c.V0 = 4096u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) goto L_80027108;
        c.A0 = c.S0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.V1 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 208, c.V1);
        v1 = c.V1;
        c.V1 = c.V1 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, v1);
        v1 = c.S0;
        v0 = c.V1;
        c.V1 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(3, 16, 3, c.V1, v1, v0);
        c.V0 = b.ReadU16(c.V1 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 212, c.V0);
        v1 = c.V0;
        c.V0 = c.V0 + 1u;
if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, v1);
        b.WriteU16(c.V1 + 212, (ushort)c.V0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 212, c.V0);
        c.V0 = b.ReadU32(c.S0 + 208);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208, c.V0);
        c.V1 = (uint)(short)b.ReadU16(c.S0 + 140);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 140, c.V1);
        v1 = c.V0;
        c.V0 = c.V0 << 1;
if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v1);
        v1 = c.S0;
        v0 = c.V0;
        c.A0 = v1 + v0;
if(Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 2, c.A0, v1, v0);
        c.V0 = (uint)(short)b.ReadU16(c.A0 + 212);
        if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 212, c.V0);
        v0 = c.V0;
        v1 = c.V1;
        c.V0 = (uint)((int)v0 < (int)v1 ? 1 : 0);
if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, v0, v1);
        if (c.V0 != 0) goto L_80027108;
        b.WriteU16(c.A0 + 212, (ushort)0);
        if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 212, 0u);
    L_80027108:
        c.A0 = c.S0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S3;
        if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
        c.A2 = c.S1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
        c.A3 = c.S2;
        if(Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
        c.RA = 2147748972u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_800268F8(c, m);
        // The saved registers are restored from the same frame slots they were stored in, then SP
        // is moved back by 40.
        c.RA = b.ReadU32(c.SP + 32);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = b.ReadU32(c.SP + 28);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = b.ReadU32(c.SP + 24);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = b.ReadU32(c.SP + 20);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = b.ReadU32(c.SP + 16);
        if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        d = c.SP;
        c.SP = c.SP + 40;
if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, d);
        return;
    }

    /// <summary>
    /// Hook slot 707 lets a registered handler replace the PreLoad routine for this screen.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(707)]
    public static void PreLoad__17tScreenTrophyRoom(CpuContext c, IMemory m)
    {
        // A non-null entry in __HookSlots[707] runs instead of PreLoad__17tScreenTrophyRoom_Orig,
        // and the method then returns without calling it. A null entry falls through to
        // PreLoad__17tScreenTrophyRoom_Orig with the same context and memory.
        Action<CpuContext, IMemory>? hook = __HookSlots[707];
        if(hook != null) { hook(c, m); return; }
        PreLoad__17tScreenTrophyRoom_Orig(c, m);
    }
}
