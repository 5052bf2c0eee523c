/*
 * Updates one camera entry, chosen by the index in A0: each call moves the entry's stored offset
 * part of the way toward a target, then rebuilds its absolute position and flag bits. A three-word
 * vector is copied from a global block to the stack. It goes to transform along with a pointer
 * taken from the entry, and the result passes through Camera_TunnelLimit__FiPi before three
 * fixedmult calls blend the axes. Two global words can end the update early, and a third skips the
 * entry. Every path shares one prologue and epilogue, so SP, RA, S0 and S1 come back unchanged.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// The argument arrives in c.A0 and the results are stores into the indexed entry; argument and
    /// temporary registers such as A0..A3, T0..T2, V0 and V1 are left holding working values on
    /// return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Camera_UpdateCollisionCam__Fi_Orig(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless m is a PSMemory, so this body cannot run
        // against another IMemory implementation.
        PSMemory mem = (PSMemory)m;
        uint oldSp;
        oldSp = c.SP;
        // The 80-byte frame holds the input vector at 16..24, the transform result at 32..40,
        // snapshots of the current offsets at 48..56, and the saved S0, S1 and RA at 64, 68 and
        // 72.
        c.SP = c.SP - 80u;
        // Each PgxpCpu call repeats the register numbers and values of the step just before it,
        // and runs only while Pgxp.CpuTracking is set.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)-80, c.SP, oldSp); }
        mem.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 68u, c.S1); }
        // S1 keeps the entry index across the calls below because A0 is reused as an argument
        // register; the caller's S1 was stored first so the epilogue can restore it.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        c.V0 = 2147811328u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 72u, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 72u, c.RA); }
        mem.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 64u, c.S0); }
        uint globalBase;
        globalBase = c.V0;
        // The three words at this global address are copied to SP+16..24, so the conditional
        // negation below changes only the local copy and leaves the global block as it was.
        c.T2 = c.V0 + 24660u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, (short)24660, c.T2, globalBase); }
        c.A3 = mem.ReadU32(c.T2);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T2, c.A3); }
        c.T0 = mem.ReadU32(c.T2 + 4u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.T2 + 4u, c.T0); }
        c.T1 = mem.ReadU32(c.T2 + 8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.T2 + 8u, c.T1); }
        mem.WriteU32(c.SP + 16u, c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 16u, c.A3); }
        mem.WriteU32(c.SP + 20u, c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 20u, c.T0); }
        mem.WriteU32(c.SP + 24u, c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 24u, c.T1); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // First gate: when this word is zero the update goes ahead at once; otherwise a second
        // global word decides.
        c.V0 = mem.ReadU32(c.V0 - 3188u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 3188u, c.V0); }
        bool skipUpdate = false;
        if (c.V0 == 0u)
        {
            uint argSp;
            argSp = c.SP;
            // A0 is set to SP+16 on both branches, so the vector address is in place as
            // transform's first argument however the gates resolve.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, argSp); }
        }
        else
        {
            uint argSpAlt;
            argSpAlt = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, argSpAlt); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = mem.ReadU32(c.V0 - 32004u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 32004u, c.V0); }
            // A zero second gate word jumps straight to the epilogue, so nothing is written into
            // the entry.
            if (c.V0 == 0u) { skipUpdate = true; }
        }
        if (!skipUpdate)
        {
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // When this third word is nonzero, the branch below only reloads V0 and the whole
            // entry update is skipped.
            c.V0 = mem.ReadU32(c.V0 - 6416u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0 - 6416u, c.V0); }
            uint tableBase;
            uint index;
            uint indexTimes16;
            uint indexValue;
            uint indexTimes17;
            uint entryOffset;
            uint tableAddr;
            uint flagsByte;
            uint zero;
            uint zValue;
            uint resultSp;
            uint matrixPtr;
            uint limitSp;
            uint targetX;
            uint currentX;
            uint baseX;
            uint deltaX;
            uint targetY;
            uint currentY;
            uint baseY;
            uint deltaY;
            uint targetZ;
            uint currentZ;
            uint baseZ;
            uint deltaZ;
            uint anchorX;
            uint offsetX;
            uint anchorY;
            uint offsetY;
            uint anchorZ;
            uint offsetZ;
            uint flagsBefore;
            uint flagsWithBit;
            uint clearMask;
            uint flagsMasked;
            if (c.V0 != 0u)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
            else
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                tableBase = c.V0;
                c.V0 = c.V0 + 1392u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1392, c.V0, tableBase); }
                // The entry address is table base + 1392 + index*272, built as
                // ((index<<4)+index)<<4, that is index*17*16; for index 2 this gives 34*16 = 544
                // bytes past the table start.
                index = c.S1;
                c.V1 = c.S1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 17, 4, c.V1, index); }
                indexTimes16 = c.V1;
                indexValue = c.S1;
                c.V1 = indexTimes16 + indexValue;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 17, c.V1, indexTimes16, indexValue); }
                indexTimes17 = c.V1;
                c.V1 = c.V1 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, c.V1, indexTimes17); }
                entryOffset = c.V1;
                tableAddr = c.V0;
                c.S0 = entryOffset + tableAddr;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, entryOffset, tableAddr); }
                // When bit 0 of the byte at +119 is set, the third local word is negated as 0 - z
                // in unsigned arithmetic; for example, 5 becomes 4294967291, the two's-complement
                // form of -5.
                c.V0 = mem.ReadU8(c.S0 + 119u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                flagsByte = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, flagsByte); }
                if (c.V0 != 0u)
                {
                    c.V0 = mem.ReadU32(c.SP + 24u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 24u, c.V0); }
                    zero = 0u;
                    zValue = c.V0;
                    c.V0 = zero - zValue;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, zero, zValue); }
                    mem.WriteU32(c.SP + 24u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 24u, c.V0); }
                }
                // transform receives the vector at SP+16 in A0, the word at entry+0 plus 324 in
                // A1, and SP+32 in A2; the three result words are later read back from SP+32, +36
                // and +40.
                c.A1 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0, c.A1); }
                resultSp = c.SP;
                c.A2 = c.SP + 32u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)32, c.A2, resultSp); }
                matrixPtr = c.A1;
                c.A1 = c.A1 + 324u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)324, c.A1, matrixPtr); }
                // RA is loaded before each call so the callee sees the same register state a call
                // instruction would leave; the caller's own RA was saved at SP+72 and is reloaded
                // at the end.
                c.RA = 2148013032u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                transform(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                limitSp = c.SP;
                // A1 points at SP+36, the middle word of transform's output, which is read
                // afterwards as targetY, so anything Camera_TunnelLimit__FiPi stores there feeds
                // the Y blend.
                c.A1 = c.SP + 36u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 29, (short)36, c.A1, limitSp); }
                c.RA = 2148013044u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Camera_TunnelLimit__FiPi(c, m);
                // The current offsets at +20/+24/+28 are snapshotted to SP+48..56; each axis then
                // reads its subtraction input and its base from these copies, not from the entry
                // being rewritten.
                c.A3 = mem.ReadU32(c.S0 + 20u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 20u, c.A3); }
                c.T0 = mem.ReadU32(c.S0 + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.S0 + 24u, c.T0); }
                c.T1 = mem.ReadU32(c.S0 + 28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.S0 + 28u, c.T1); }
                mem.WriteU32(c.SP + 48u, c.A3);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(7, c.SP + 48u, c.A3); }
                mem.WriteU32(c.SP + 52u, c.T0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.SP + 52u, c.T0); }
                mem.WriteU32(c.SP + 56u, c.T1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.SP + 56u, c.T1); }
                c.V0 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 32u, c.V0); }
                c.A0 = mem.ReadU32(c.SP + 48u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 48u, c.A0); }
                // Per axis, new offset = current + fixedmult(target - current, 1310), with the
                // product returned in V0; for example, target 1000 and current 400 pass 600 in A0,
                // and the result is added to 400 and stored at +20.
                c.A1 = 1310u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                targetX = c.V0;
                currentX = c.A0;
                c.A0 = targetX - currentX;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, targetX, currentX); }
                c.RA = 2148013088u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.SP + 48u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 48u, c.V1); }
                baseX = c.V1;
                deltaX = c.V0;
                c.V1 = baseX + deltaX;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, baseX, deltaX); }
                mem.WriteU32(c.S0 + 20u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 20u, c.V1); }
                // The Y axis repeats the X steps using the word at SP+36 as its target and writes
                // its new offset to +24.
                c.V0 = mem.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 36u, c.V0); }
                c.A0 = mem.ReadU32(c.SP + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 52u, c.A0); }
                c.A1 = 1310u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                targetY = c.V0;
                currentY = c.A0;
                c.A0 = targetY - currentY;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, targetY, currentY); }
                c.RA = 2148013124u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.SP + 52u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 52u, c.V1); }
                baseY = c.V1;
                deltaY = c.V0;
                c.V1 = baseY + deltaY;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, baseY, deltaY); }
                mem.WriteU32(c.S0 + 24u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 24u, c.V1); }
                // The Z axis uses the third transform word at SP+40 and writes its new offset to
                // +28.
                c.V0 = mem.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 40u, c.V0); }
                c.A0 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.SP + 56u, c.A0); }
                c.A1 = 1310u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                targetZ = c.V0;
                currentZ = c.A0;
                c.A0 = targetZ - currentZ;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 4, c.A0, targetZ, currentZ); }
                c.RA = 2148013160u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                fixedmult(c, m);
                c.V1 = mem.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.SP + 56u, c.V1); }
                // The word at entry+0 is reloaded here, the same pointer whose +324 went to
                // transform; its words at +160/+164/+168 act as the anchor the new offsets are
                // added to.
                c.A0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                baseZ = c.V1;
                deltaZ = c.V0;
                c.V1 = baseZ + deltaZ;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, baseZ, deltaZ); }
                mem.WriteU32(c.S0 + 28u, c.V1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 28u, c.V1); }
                c.V0 = mem.ReadU32(c.A0 + 160u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 160u, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 20u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 20u, c.V1); }
                anchorX = c.V0;
                offsetX = c.V1;
                // Each absolute coordinate is anchor + new offset, stored to +8, +12 and +16, so
                // it always reflects the offset written just above.
                c.V0 = anchorX + offsetX;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, anchorX, offsetX); }
                mem.WriteU32(c.S0 + 8u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 164u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 164u, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 24u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 24u, c.V1); }
                anchorY = c.V0;
                offsetY = c.V1;
                c.V0 = anchorY + offsetY;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, anchorY, offsetY); }
                mem.WriteU32(c.S0 + 12u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12u, c.V0); }
                c.V0 = mem.ReadU32(c.A0 + 168u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 168u, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 28u, c.V1); }
                // The byte at +118 is read before the branch. Both branches store the Z coordinate
                // at +16, but only a zero byte also writes 50 into the byte at +117.
                c.A0 = mem.ReadU8(c.S0 + 118u);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                anchorZ = c.V0;
                offsetZ = c.V1;
                c.V0 = anchorZ + offsetZ;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, anchorZ, offsetZ); }
                if (c.A0 != 0u)
                {
                    mem.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16u, c.V0); }
                }
                else
                {
                    mem.WriteU32(c.S0 + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 16u, c.V0); }
                    c.V0 = 50u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mem.WriteU8(c.S0 + 117u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 117u, c.V0); }
                }
                // This word spans bytes +116..+119, including +117, +118 and +119 used above, so
                // reading it after the byte store keeps the 50 in the value written back instead
                // of restoring the older byte.
                c.V0 = mem.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 116u, c.V0); }
                c.V1 = 4294967291u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                flagsBefore = c.V0;
                // The flags are ORed with 2, ANDed with 4294967291 (all ones except the bit worth
                // 4), then ORed with 120 (bits worth 8, 16, 32 and 64); for example, 5 becomes 7,
                // then 3, then 123.
                c.V0 = c.V0 | 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)2, c.V0, flagsBefore); }
                flagsWithBit = c.V0;
                clearMask = c.V1;
                c.V0 = flagsWithBit & clearMask;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, flagsWithBit, clearMask); }
                flagsMasked = c.V0;
                c.V0 = c.V0 | 120u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)120, c.V0, flagsMasked); }
                mem.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
            }
        }
        // Both skip paths and the full update reach this epilogue, which reloads RA, S1 and S0
        // from the frame and releases the 80 bytes.
        c.RA = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 72u, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 68u, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 64u, c.S0); }
        uint spBeforeRestore;
        spBeforeRestore = c.SP;
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)80, c.SP, spBeforeRestore); }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(636)]
    public static void Camera_UpdateSimpleCam__Fi(CpuContext c, IMemory m)
    {
        // When a handler sits in __HookSlots[636] it runs instead and returns at once, so
        // Camera_UpdateSimpleCam__Fi_Orig is not called; otherwise that body runs with the same
        // context and memory.
        var slot = __HookSlots[636]; if (slot != null) { slot(c, m); return; }
        Camera_UpdateSimpleCam__Fi_Orig(c, m);
    }
}
