/*
 * Applies a chain of UV and flip transforms to a 16-byte pixmap record and hands back the result.
 * It also holds a wrapper that runs a registered hook in place of a material-association routine.
 * The _Orig method copies the source record into a scratch area on the stack. Then, for each
 * enabled flag bit, it calls Texture_CloneUVPmx to read the current 16-byte slot and write the
 * transformed copy into the next slot, so every step works on the previous step's output. Finally
 * the last slot written is copied to the destination record. The second method calls the hook from
 * its slot when one is set, and otherwise calls its _Orig routine.
 */
namespace Recompiled
{
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using RecompOne.Runtime.Modding;
    /// <summary>Recompiled MIPS-&gt;C# functions (nfs4).</summary>
    public static partial class nfs4_nfs4
    {
        /// <summary>Recompiled function at <c>0x80042640</c>.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Track_ProcessFlipAndUVFlags__FiP12Draw_tPixMapT1_Orig(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory p = (PSMemory)m;
            uint oldSp = c.SP;
            // Opens a 104-byte frame: SP+16..SP+79 holds four 16-byte pixmap slots and
            // SP+80..SP+99 saves S0–S3 and RA, restored at the end. Each Pgxp line mirrors the
            // step before it into the tracker only when CpuTracking is on.
            c.SP = c.SP - 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, oldSp);
            p.WriteU32(c.SP + 88u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 88u, c.S2);
            // For the whole function S2 keeps the flag word from A0, S3 the destination pointer
            // from A2, and S1 the index of the slot holding the current result, starting at 0.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            p.WriteU32(c.SP + 84u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 84u, c.S1);
            c.S1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            p.WriteU32(c.SP + 92u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 92u, c.S3);
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            p.WriteU32(c.SP + 80u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 80u, c.S0);
            c.V0 = c.S2 & 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)16, c.V0, c.S2);
            p.WriteU32(c.SP + 96u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 96u, c.RA);
            // Each ReadWordLeft/ReadWordRight pair is an unaligned 32-bit load (left at byte+3,
            // right at byte+0), so the source record at A1 need not be 4-byte aligned. Four pairs
            // fetch its 16 bytes into A3, T0, T1 and T2, and the tracker is told those registers
            // hold untracked values.
            c.A3 = p.ReadWordLeft(c.A3, c.A1 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = p.ReadWordRight(c.A3, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = p.ReadWordLeft(c.T0, c.A1 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = p.ReadWordRight(c.T0, c.A1 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = p.ReadWordLeft(c.T1, c.A1 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = p.ReadWordRight(c.T1, c.A1 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = p.ReadWordLeft(c.T2, c.A1 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = p.ReadWordRight(c.T2, c.A1 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // Stores the 16 bytes into slot 0 at SP+16 with matching unaligned store pairs, so the
            // transform calls only ever write stack slots and never the caller's source record.
            p.WriteWordLeft(c.SP + 19u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.A3);
            p.WriteWordRight(c.SP + 16u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.A3);
            p.WriteWordLeft(c.SP + 23u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T0);
            p.WriteWordRight(c.SP + 20u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T0);
            p.WriteWordLeft(c.SP + 27u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T1);
            p.WriteWordRight(c.SP + 24u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T1);
            p.WriteWordLeft(c.SP + 31u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T2);
            p.WriteWordRight(c.SP + 28u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.T2);
            // Bit 16 of the flags selects a transform with mode 0.
            if (c.V0 == 0u)
            {
                uint baseSp = c.SP;
                // S0 is set on both paths because it is the base of every slot address computed
                // below, even when no call happens here.
                c.S0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)16, c.S0, baseSp);
            }
            else
            {
                uint baseSp = c.SP;
                c.S0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)16, c.S0, baseSp);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // The call receives A0 = source slot, A1 = mode and A2 = destination slot; the
                // mode is S1, which is still 0, so it reads slot 0 and writes slot 1 at SP+32.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                uint argSp = c.SP;
                c.A2 = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)32, c.A2, argSp);
                // A return-address constant is loaded into RA before each call, as a jal would; RA
                // is restored from the frame before returning.
                c.RA = 2148247820u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_CloneUVPmx__FP12Draw_tPixMapiT0(c, m);
                // Slot 1 now holds the result, so the current-slot index becomes 1.
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            c.V0 = c.S2 & 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)64, c.V0, c.S2);
            // Bit 64 applies mode 1 to whichever slot is current. Example: flags 0x50 first runs
            // mode 0 from slot 0 to slot 1; here S1 = 1 gives A0 = SP+32 and A2 = SP+48, and S1
            // ends at 2.
            if (c.V0 == 0u)
            {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                uint index = c.S1;
                // Slot n sits at S0 + n*16, so shifting the index left by 4 turns it into a byte
                // offset; the destination is the next slot, at offset + 16.
                c.A2 = c.S1 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 4, c.A2, index);
                uint src = c.S0;
                uint offset = c.A2;
                c.A0 = src + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 6, c.A0, src, offset);
                uint prevOffset = c.A2;
                c.A2 = c.A2 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)16, c.A2, prevOffset);
                uint dstBase = c.S0;
                uint dstOffset = c.A2;
                c.A2 = dstBase + dstOffset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 6, c.A2, dstBase, dstOffset);
                c.RA = 2148247856u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Texture_CloneUVPmx__FP12Draw_tPixMapiT0(c, m);
                uint prevCount = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prevCount);
            }
            // Mask 14 covers bits 2, 4 and 8, and at most one of their transforms runs. Bit 2
            // picks mode 2, otherwise bit 4 picks mode 3, otherwise bit 8 picks mode 4. Example:
            // flags 6 runs only mode 2.
            c.V0 = c.S2 & 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)14, c.V0, c.S2);
            if (c.V0 == 0u)
            {
                c.V0 = c.S2 & 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)2, c.V0, c.S2);
            }
            else
            {
                // The clone flag gates the shared call below, while the slot index is advanced
                // after that block whether or not the call ran.
                bool clone = true;
                c.V0 = c.S2 & 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)2, c.V0, c.S2);
                if (c.V0 == 0u)
                {
                    uint index = c.S1;
                    c.A2 = c.S1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 4, c.A2, index);
                    c.V0 = c.S2 & 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)4, c.V0, c.S2);
                    if (c.V0 == 0u)
                    {
                        uint src = c.S0;
                        uint offset = c.A2;
                        c.A0 = src + offset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 6, c.A0, src, offset);
                        c.V0 = c.S2 & 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 18, (ushort)8, c.V0, c.S2);
                        if (c.V0 == 0u)
                        {
                            c.A1 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            clone = false;
                        }
                        else
                        {
                            // Mode 4 is chosen for bit 8; A0 is recomputed from the current slot
                            // so the shared call below reads that slot.
                            c.A1 = 4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            uint index8 = c.S1;
                            c.A2 = c.S1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 4, c.A2, index8);
                            uint src8 = c.S0;
                            uint offset8 = c.A2;
                            c.A0 = src8 + offset8;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 6, c.A0, src8, offset8);
                        }
                    }
                    else
                    {
                        uint src = c.S0;
                        uint offset = c.A2;
                        c.A0 = src + offset;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 6, c.A0, src, offset);
                        // Bit 4 with bit 2 clear gives mode 3.
                        c.A1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                }
                else
                {
                    uint index = c.S1;
                    c.A2 = c.S1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 17, 4, c.A2, index);
                    uint src = c.S0;
                    uint offset = c.A2;
                    c.A0 = src + offset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 6, c.A0, src, offset);
                    // Bit 2 takes priority over bits 4 and 8 and gives mode 2.
                    c.A1 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                if (clone)
                {
                    // The destination slot is computed once here for whichever mode the branches
                    // chose, from the byte offset they left in A2.
                    uint prevOffset = c.A2;
                    c.A2 = c.A2 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)16, c.A2, prevOffset);
                    uint dstBase = c.S0;
                    uint dstOffset = c.A2;
                    c.A2 = dstBase + dstOffset;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(6, 16, 6, c.A2, dstBase, dstOffset);
                    c.RA = 2148247944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Texture_CloneUVPmx__FP12Draw_tPixMapiT0(c, m);
                }
                uint prevCount = c.S1;
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, prevCount);
            }
            // S1 now names the last slot written. It is 0 when no flag bit is set, so the source
            // is passed through unchanged, and it reaches 3 when bit 16, bit 64 and one of bits
            // 2/4/8 are all set. Slot 3 ends at SP+79, just below the saved registers.
            uint lastIndex = c.S1;
            c.V1 = c.S1 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 4, c.V1, lastIndex);
            uint bufferSp = c.SP;
            c.V0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)16, c.V0, bufferSp);
            uint bufferBase = c.V0;
            uint bufferOffset = c.V1;
            c.V0 = bufferBase + bufferOffset;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, bufferBase, bufferOffset);
            c.A3 = p.ReadWordLeft(c.A3, c.V0 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = p.ReadWordRight(c.A3, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = p.ReadWordLeft(c.T0, c.V0 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = p.ReadWordRight(c.T0, c.V0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = p.ReadWordLeft(c.T1, c.V0 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = p.ReadWordRight(c.T1, c.V0 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = p.ReadWordLeft(c.T2, c.V0 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = p.ReadWordRight(c.T2, c.V0 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // Copies that slot's 16 bytes to the destination with unaligned store pairs, so the
            // destination need not be aligned either.
            p.WriteWordLeft(c.S3 + 3u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 3u, c.A3);
            p.WriteWordRight(c.S3, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3, c.A3);
            p.WriteWordLeft(c.S3 + 7u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 7u, c.T0);
            p.WriteWordRight(c.S3 + 4u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 4u, c.T0);
            p.WriteWordLeft(c.S3 + 11u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 11u, c.T1);
            p.WriteWordRight(c.S3 + 8u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 8u, c.T1);
            p.WriteWordLeft(c.S3 + 15u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 15u, c.T2);
            p.WriteWordRight(c.S3 + 12u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 12u, c.T2);
            // Restores RA and S0–S3 from the frame and pops it, so the caller sees its
            // callee-saved registers unchanged.
            c.RA = p.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            c.S3 = p.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
            c.S2 = p.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            c.S1 = p.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = p.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, frameSp);
        }
        /// <summary>Recompiled function at <c>0x80042ce0</c>; a registered hook replaces it.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(1272)]
        public static void Track_AssociateSingleMaterial__FP12Trk_MaterialP15Track_tMaterialP18Track_tArtresource(CpuContext c, IMemory m)
        {
            // Reads the slot once into a local so the null test and the call use the same
            // delegate, even if the shared table entry changes in between.
            global::System.Action<CpuContext, IMemory> __y = __HookSlots[1272];
            // A registered hook replaces the body completely: the _Orig routine is not run, and
            // the hook gets the same CPU context and memory.
            if (__y != null) { __y(c, m); return; }
            // With no hook registered, the recompiled body runs directly with the caller's
            // context.
            Track_AssociateSingleMaterial__FP12Trk_MaterialP15Track_tMaterialP18Track_tArtresource_Orig(c, m);
        }

    }
}
