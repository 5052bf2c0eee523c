/*
 * Moves one camera entry a fixed step toward a stored point, on emulated MIPS registers and
 * memory. The entry is chosen by the index in A0, and its halfword at +112 selects a 16-byte point
 * record. The point is copied to the stack and passed to Camera_TunnelLimit__FiPi. For each axis,
 * the gap between that point and the camera's current offset from a target object is fed to
 * fixedmult. The result is added to the offset, and the camera position is written back as target
 * plus offset. Below it, Camera_SetSplineCam__Fi routes calls through hook slot 646.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the entry index in A0 and updates the camera position at entry+8/+12/+16. S0, RA
        /// and SP are restored before return, but other registers, including V0, V1, A0 to A3, T0
        /// and T1, come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Camera_UpdateBlimpCam__Fi_Orig(CpuContext c, IMemory m)
        {
            // The cast needs the IMemory passed in to be a PSMemory; any other implementation
            // makes the cast throw.
            PSMemory b = (PSMemory)m;
            ulong spBefore;
            ulong v0Base;
            ulong indexRaw;
            ulong scaledIndex;
            ulong index;
            ulong entryIndex;
            ulong entryOffset;
            ulong tableBase;
            uint v1Base;
            uint pointIndex;
            uint pointOffset;
            uint pointTable;
            uint spForArg;
            uint camX;
            uint targetX;
            spBefore = c.SP;
            // Adding 4294967240 and truncating to uint subtracts 56, opening a 56-byte frame: the
            // point copy at SP+16..24, per-axis offsets at SP+32..40, saved S0 at SP+48 and RA at
            // SP+52.
            c.SP = unchecked((uint)(c.SP + 4294967240L));
            // Each PgxpCpu call mirrors the step before it only while CPU tracking is on; it does
            // not change any register or memory value used here.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)4294967240L), c.SP, unchecked((uint)(spBefore)));
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            v0Base = c.V0;
            c.V0 = unchecked((uint)(c.V0 + 1392L));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1392, c.V0, unchecked((uint)(v0Base)));
            b.WriteU32(c.SP + 48u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + (uint)48, c.S0);
            // The next three shifts and adds form A0*272 (((A0<<4)+A0)<<4), the byte size of one
            // entry. Index 2 gives 544, so S0 = table base + 1392 + 544.
            indexRaw = c.A0;
            c.S0 = c.A0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 4, 4, c.S0, unchecked((uint)(indexRaw)));
            scaledIndex = c.S0;
            index = c.A0;
            c.S0 = unchecked((uint)(scaledIndex + index));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 4, c.S0, unchecked((uint)(scaledIndex)), unchecked((uint)(index)));
            entryIndex = c.S0;
            c.S0 = c.S0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 4, c.S0, unchecked((uint)(entryIndex)));
            entryOffset = c.S0;
            tableBase = c.V0;
            c.S0 = unchecked((uint)(entryOffset + tableBase));
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, unchecked((uint)(entryOffset)), unchecked((uint)(tableBase)));
            c.V1 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // RA is saved because every call below overwrites c.RA.
            b.WriteU32(c.SP + 52u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + (uint)52, c.RA);
            // The point index is a sign-extended halfword, so a stored value of -1 addresses 16
            // bytes before the point table rather than a large positive slot.
            c.V0 = unchecked((uint)((short)b.ReadU16(c.S0 + 112u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + (uint)112, c.V0);
            v1Base = c.V1;
            c.V1 = unchecked((uint)(c.V1 + 2068L));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2068, c.V1, unchecked((uint)(v1Base)));
            pointIndex = c.V0;
            // Point records are 16 bytes apart; index 3 sits 48 bytes past the table base formed
            // in V1.
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, unchecked((uint)(pointIndex)));
            pointOffset = c.V0;
            pointTable = c.V1;
            c.V0 = unchecked((uint)(pointOffset + pointTable));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)(pointOffset)), unchecked((uint)(pointTable)));
            c.A3 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V0, c.A3);
            c.T0 = b.ReadU32(c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + (uint)4, c.T0);
            c.T1 = b.ReadU32(c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + (uint)8, c.T1);
            // The three point words go to SP+16, SP+20 and SP+24 so the callee can reach them
            // through memory.
            b.WriteU32(c.SP + 16u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + (uint)16, c.A3);
            b.WriteU32(c.SP + 20u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + (uint)20, c.T0);
            b.WriteU32(c.SP + 24u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + (uint)24, c.T1);
            spForArg = c.SP;
            // A1 points at SP+20, the middle word of the copy, and A0 still holds the caller's
            // entry index. Later steps reread the point from the stack, not from A3/T0/T1, so any
            // change the callee makes there is used.
            c.A1 = unchecked((uint)(c.SP + 20L));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)20, c.A1, unchecked((uint)(spForArg)));
            // RA is loaded with a fixed return address before each call so callee code that
            // inspects or saves RA sees a consistent value; control still returns here through the
            // C# call.
            c.RA = 2148019704U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Camera_TunnelLimit__FiPi(c, m);
            // Entry+0 holds a pointer to the target object, whose words at +160/+164/+168 are
            // subtracted from the entry's camera words at +8/+12/+16.
            c.V0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.A2 = b.ReadU32(c.S0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + (uint)8, c.A2);
            c.V0 = b.ReadU32(c.V0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)160, c.V0);
            // A1 is set this early because it is the second fixedmult argument, and A0 is only
            // ready after the Z subtraction.
            c.A1 = 6553U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            camX = c.A2;
            targetX = c.V0;
            c.A2 = unchecked((uint)(camX - targetX));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(6, 6, 2, c.A2, unchecked((uint)(camX)), unchecked((uint)(targetX)));
            // The per-axis offsets go to SP+32, SP+36 and SP+40 because fixedmult can overwrite
            // the temporary registers.
            b.WriteU32(c.SP + 32u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + (uint)32, c.A2);
            c.V1 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = b.ReadU32(c.S0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)12, c.V0);
            c.V1 = b.ReadU32(c.V1 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)164, c.V1);
            c.A0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + (uint)16, c.A0);
            uint camY;
            uint targetY;
            camY = c.V0;
            targetY = c.V1;
            c.V0 = unchecked((uint)(camY - targetY));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, unchecked((uint)(camY)), unchecked((uint)(targetY)));
            b.WriteU32(c.SP + 36u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)36, c.V0);
            c.V1 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = b.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + (uint)16, c.V0);
            c.V1 = b.ReadU32(c.V1 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V1 + (uint)168, c.V1);
            uint pointX;
            uint deltaX;
            pointX = c.A0;
            deltaX = c.A2;
            // A0 becomes the gap between the point and the current offset, for example 3000 - 1000
            // = 2000 on X.
            c.A0 = unchecked((uint)(pointX - deltaX));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 6, c.A0, unchecked((uint)(pointX)), unchecked((uint)(deltaX)));
            uint camZ;
            uint targetZ;
            camZ = c.V0;
            targetZ = c.V1;
            c.V0 = unchecked((uint)(camZ - targetZ));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, unchecked((uint)(camZ)), unchecked((uint)(targetZ)));
            b.WriteU32(c.SP + 40u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + (uint)40, c.V0);
            c.RA = 2148019780U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // fixedmult gets the gap in A0 and 6553 in A1, and its result comes back in V0. The Z
            // offset is stored beforehand, since V0 held it until this call.
            fixedmult(c, m);
            c.A1 = 6553U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + (uint)20, c.A2);
            c.A0 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + (uint)36, c.A0);
            c.V1 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)32, c.V1);
            uint pointY;
            uint deltaY;
            pointY = c.A2;
            deltaY = c.A0;
            c.A0 = unchecked((uint)(pointY - deltaY));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, unchecked((uint)(pointY)), unchecked((uint)(deltaY)));
            uint accX;
            uint stepX;
            accX = c.V1;
            stepX = c.V0;
            // The offset moves by the fixedmult result, so with the gap of 2000 the new X offset
            // is 1000 + fixedmult(2000, 6553). All sums wrap as 32-bit values.
            c.V1 = unchecked((uint)(accX + stepX));
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, unchecked((uint)(accX)), unchecked((uint)(stepX)));
            b.WriteU32(c.SP + 32u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + (uint)32, c.V1);
            c.RA = 2148019812U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The Y pass repeats the X pass using the point word at SP+20 and the offset at SP+36.
            fixedmult(c, m);
            c.A1 = 6553U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + (uint)24, c.A2);
            c.A0 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + (uint)40, c.A0);
            c.V1 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)36, c.V1);
            uint pointZ;
            uint deltaZ;
            pointZ = c.A2;
            deltaZ = c.A0;
            c.A0 = unchecked((uint)(pointZ - deltaZ));
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 6, 4, c.A0, unchecked((uint)(pointZ)), unchecked((uint)(deltaZ)));
            uint accY;
            uint stepY;
            accY = c.V1;
            stepY = c.V0;
            c.V1 = unchecked((uint)(accY + stepY));
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, unchecked((uint)(accY)), unchecked((uint)(stepY)));
            b.WriteU32(c.SP + 36u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + (uint)36, c.V1);
            c.RA = 2148019844U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The Z pass uses the point word at SP+24 and the offset at SP+40.
            fixedmult(c, m);
            c.V1 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)40, c.V1);
            uint accZ;
            uint stepZ;
            accZ = c.V1;
            stepZ = c.V0;
            c.V1 = unchecked((uint)(accZ + stepZ));
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, unchecked((uint)(accZ)), unchecked((uint)(stepZ)));
            b.WriteU32(c.SP + 40u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + (uint)40, c.V1);
            // The target pointer is reread from entry+0 after the calls, so the final position
            // uses whatever the entry holds now.
            c.V0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0, c.V0);
            c.V1 = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)32, c.V1);
            c.V0 = b.ReadU32(c.V0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + (uint)160, c.V0);
            c.A0 = b.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0, c.A0);
            uint baseX;
            uint offsetX;
            baseX = c.V0;
            offsetX = c.V1;
            c.V0 = unchecked((uint)(baseX + offsetX));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)(baseX)), unchecked((uint)(offsetX)));
            // Camera position = target position + smoothed offset, written back to entry+8; Y and
            // Z follow at +12 and +16.
            b.WriteU32(c.S0 + 8u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)8, c.V0);
            c.V0 = b.ReadU32(c.A0 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + (uint)164, c.V0);
            c.V1 = b.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)36, c.V1);
            uint baseY;
            uint offsetY;
            baseY = c.V0;
            offsetY = c.V1;
            c.V0 = unchecked((uint)(baseY + offsetY));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)(baseY)), unchecked((uint)(offsetY)));
            b.WriteU32(c.S0 + 12u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)12, c.V0);
            c.V0 = b.ReadU32(c.A0 + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + (uint)168, c.V0);
            c.V1 = b.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + (uint)40, c.V1);
            uint baseZ;
            uint offsetZ;
            baseZ = c.V0;
            offsetZ = c.V1;
            c.V0 = unchecked((uint)(baseZ + offsetZ));
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, unchecked((uint)(baseZ)), unchecked((uint)(offsetZ)));
            b.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + (uint)16, c.V0);
            // RA and S0 are restored from the frame, so the caller's S0 survives the use of S0 as
            // the entry pointer.
            c.RA = b.ReadU32(c.SP + 52u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)52, c.RA);
            c.S0 = b.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)48, c.S0);
            uint spAfter;
            spAfter = c.SP;
            // Adding 56 closes the frame opened on entry, leaving SP as the caller had it.
            c.SP = unchecked((uint)(c.SP + 56L));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, unchecked((uint)(spAfter)));
        }
        /// <summary>
        /// Dispatches through hook slot 646. A registered hook fully replaces
        /// Camera_SetSplineCam__Fi_Orig, which then runs only if the hook calls it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(646)]
        public static void Camera_SetSplineCam__Fi(CpuContext c, IMemory m)
        {
            // The slot is read on every call, so setting or clearing the hook takes effect on the
            // next call without other changes.
            Action<CpuContext, IMemory> fn = __HookSlots[646];
            if (fn != null)
            {
                fn(c, m);
            }
            else
            {
                // With no hook in the slot, the same context and memory pass straight to
                // Camera_SetSplineCam__Fi_Orig.
                Camera_SetSplineCam__Fi_Orig(c, m);
            }
        }
    }
}
