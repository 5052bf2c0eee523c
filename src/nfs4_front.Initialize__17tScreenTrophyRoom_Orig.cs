/*
 * Initializes the trophy room screen object whose address arrives in A0, working directly on
 * emulated CPU registers and memory. It runs the base screen initializer, then repeatedly calls
 * the system task until the screen's shape file reports loaded. Next it picks a slot count of 6 or
 * 8 from a global selector byte. For each slot it looks up a value through two global tables and
 * calls the texture loader with the slot index. Afterwards it purges a buffer, writes a zero
 * terminator, and clamps a stored position to the count. A hook-aware wrapper for the trophy room
 * Cleanup routine follows it.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class nfs4_front {
    /// <summary>
    /// Keeps S0 to S3 and RA intact for its caller by saving them in a 48-byte frame and restoring
    /// them at the end. The object's fields are read and written by byte offset from S0. Offset 100
    /// holds the shape information, and its word points at 32-byte entries. Offset 104 holds the
    /// buffer pointer, 140 the slot count, 144, 156 and 160 copied or flag values, 208 the
    /// selector, 212 selected halfwords, and 216 the per-slot flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Initialize__17tScreenTrophyRoom_Orig(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;
        uint sp = c.SP;
        // The frame holds the saved registers at SP+24 through SP+40. SP+16 is left for the fifth
        // argument of the texture loader call.
        c.SP -= 48u;
        // Each PgxpCpu call repeats the operation just performed for the tracker, and only while
        // Pgxp.CpuTracking is on. It never changes c or memory itself.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xffffffd0u), c.SP, sp);
        memory.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // S0 keeps the object pointer across every call, because callees may overwrite the A
        // registers.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        memory.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        memory.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        memory.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        memory.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // RA is set to the address the callee would return to, since the callee may save or
        // inspect it. Control in C# still returns here normally.
        c.RA = 0x80040d10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Initialize__7tScreen(c, m);
        // Waits for the shape file at this+100. Interrupts.Poll runs each pass so emulated
        // hardware can advance while waiting.
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 0x80040d18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.systemtask(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            uint v0 = c.S0;
            c.A1 = c.S0 + 100u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 100, c.A1, v0);
            c.RA = 0x80040d24u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            IsShapeFileLoaded__7tScreenR17tShapeInformation(c, m);
            uint x = c.V0;
            // XOR with 1 makes V0 zero only when IsShapeFileLoaded returned exactly 1. Any other
            // result keeps looping.
            c.V0 ^= 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, x);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v02 = c.V0;
        // V1 points at a global block. The byte at +290 is the selector, read here and again
        // inside the slot loop.
        c.V1 = c.V0 + 22712u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 22712, c.V1, v02);
        c.V0 = memory.ReadU8(c.V1 + 290u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        memory.WriteU32(c.S0 + 208u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 208u, c.V0);
        c.V0 = memory.ReadU8(c.V1 + 290u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero selector leaves A0 at 6. In the else branch the second assignment overrides the
        // first, so a nonzero selector gives 8.
        if (c.V0 == 0u) {
            c.A0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        }
        c.S1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        c.S3 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
        c.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        uint v03 = c.V0;
        // S2 points at a second global block. Its word at +24 is the base of the record table used
        // in the loop.
        c.S2 = c.V0 + 23952u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, 23952, c.S2, v03);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        memory.WriteU16(c.S0 + 140u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0 + 140u, c.A0);
        memory.WriteU32(c.S0 + 160u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
        uint s = c.S1;
        // Shifting left 16 and later arithmetic-right 16 turns S1 into a sign-extended 16-bit
        // index i, as a short counter would behave.
        c.V1 = c.S1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, s);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)memory.ReadU16(c.S0 + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140u, c.V0);
            uint s2 = c.V1;
            c.A2 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 3, 16, c.A2, s2);
            uint x2 = c.A2;
            uint x3 = c.V0;
            // The count at this+140 is reread and compared signed on every pass. The loop ends
            // once i >= count, so count 6 runs i = 0..5.
            c.V0 = ((int)x2 < (int)x3) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 6, 2, c.V0, x2, x3);
            if (c.V0 == 0u) {
                uint s3 = c.A2;
                c.V0 = c.A2 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, s3);
                break;
            }
            uint s4 = c.A2;
            c.V0 = c.A2 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 1, c.V0, s4);
            uint x4 = c.S0;
            uint x5 = c.V0;
            c.V0 = x4 + x5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, x4, x5);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Marks slot i as present by writing halfword 1 at this+216+2*i.
            memory.WriteU16(c.V0 + 216u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 216u, c.V1);
            c.V1 = memory.ReadU8(c.S3 + 290u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = memory.ReadU32(c.S2 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 24u, c.A0);
            uint s5 = c.V1;
            // Multiplies the selector by 12: (sel*2 + sel) << 2. For sel = 1 the group entry
            // starts 12 bytes into the table.
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, s5);
            uint x6 = c.V0;
            uint x7 = c.V1;
            c.V0 = x6 + x7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x6, x7);
            uint s6 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, s6);
            uint x8 = c.A0;
            uint x9 = c.V0;
            c.V0 = x8 + x9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, x8, x9);
            // The byte at entry+2 plus (i & 255) gives a record number r.
            c.V1 = memory.ReadU8(c.V0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint s7 = c.S1;
            c.V0 = c.S1 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 255, c.V0, s7);
            uint x10 = c.V1;
            uint x11 = c.V0;
            c.V1 = x10 + x11;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, x10, x11);
            uint s8 = c.V1;
            // The shifts and adds compute 84*r: 5r, then 20r, then 21r, then 84r. For r = 3 the
            // record sits 252 bytes past the table base.
            c.V0 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, s8);
            uint x12 = c.V0;
            uint x13 = c.V1;
            c.V0 = x12 + x13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x12, x13);
            uint s9 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, s9);
            uint x14 = c.V0;
            uint x15 = c.V1;
            c.V0 = x14 + x15;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, x14, x15);
            uint s10 = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, s10);
            uint x16 = c.V0;
            uint x17 = c.A0;
            c.V0 = x16 + x17;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, x16, x17);
            // The signed byte at record+36 is an offset into the S2 block. The signed byte at
            // S2+offset+496 is the per-slot value val.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint x18 = c.V0;
            uint x19 = c.S2;
            c.V0 = x18 + x19;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, x18, x19);
            c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 496u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint x20 = c.V1;
            c.V0 = c.V1 - 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)0xffffffffu), c.V0, x20);
            uint x21 = c.V0;
            // Subtracting 1 and comparing unsigned below 3 accepts only val 1, 2 or 3. Zero and
            // negatives wrap to large numbers and, like 4 or more, leave A1 at 0.
            c.V0 = (x21 < 3u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, x21);
            if (c.V0 == 0u) {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            } else {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A1 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
            }
            uint s11 = c.A2;
            c.V0 = c.A2 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 2, c.V0, s11);
            uint s12 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 16, c.A1, s12);
            uint s13 = c.A1;
            c.A1 = (uint)((int)c.A1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 16, c.A1, s13);
            uint x22 = c.V0;
            uint x23 = c.A1;
            // A1 = 4*i + val after sign-extending val to 16 bits. For example i = 2 and val = 3
            // give 11.
            c.A1 = x22 + x23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, x22, x23);
            uint s14 = c.S1;
            // S1 is advanced here, and V1 is recomputed from it at the end of the pass for the
            // next comparison.
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, s14);
            uint s15 = c.A2;
            c.A2 = c.A2 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 5, c.A2, s15);
            c.V0 = memory.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            memory.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.A0 = memory.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
            uint x24 = c.V0;
            uint x25 = c.A2;
            c.A2 = x24 + x25;
            // Loader arguments are A0 = word at this+104, A1 as above, and A2 = word at this+100
            // plus 32*i. A3 is 0 and the stack argument at SP+16 is also 0.
            if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, x24, x25);
            c.RA = 0x80040e28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETexture_LoadPmxAtOffset__FPciP18tTexture_ShapeInfoii(c, m);
            uint s16 = c.S1;
            c.V1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, s16);
        }
        c.A0 = memory.ReadU32(c.S0 + 104u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 104u, c.A0);
        c.RA = 0x80040e3cu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After all slots load, the buffer pointer at this+104 goes to purgememadr and the field
        // is then cleared.
        nfs4_nfs4.purgememadr(c, m);
        c.V0 = (uint)(short)memory.ReadU16(c.S0 + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140u, c.V0);
        memory.WriteU32(c.S0 + 104u, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 104u, 0u);
        uint s17 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, s17);
        uint x26 = c.S0;
        uint x27 = c.V0;
        c.V0 = x26 + x27;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, x26, x27);
        // Writes a zero halfword just past the last flag, at this+216+2*count. With count 6 that
        // is this+228.
        memory.WriteU16(c.V0 + 216u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 216u, 0u);
        c.V0 = memory.ReadU32(c.S0 + 208u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208u, c.V0);
        uint s18 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, s18);
        uint x28 = c.S0;
        uint x29 = c.V0;
        c.A1 = x28 + x29;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 16, 2, c.A1, x28, x29);
        c.V0 = (uint)(short)memory.ReadU16(c.S0 + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 140u, c.V0);
        // Reads the halfword at this+212+2*sel, using the selector stored at this+208.
        c.A0 = (uint)(short)memory.ReadU16(c.A1 + 212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 212u, c.A0);
        uint x30 = c.V0;
        c.V1 = c.V0 - 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)0xffffffffu), c.V1, x30);
        uint x31 = c.A0;
        uint x32 = c.V1;
        c.V0 = ((int)x31 < (int)x32) ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, x31, x32);
        // Keeps the stored value only if it is below count-1, otherwise it becomes count-1. With
        // count 6, 9 becomes 5 and 3 stays 3. There is no lower bound, so -1 stays -1.
        if (c.V0 != 0u) {
            c.V1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 4, c.V1);
        }
        memory.WriteU16(c.A1 + 212u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 212u, c.V1);
        c.V0 = memory.ReadU32(c.S0 + 208u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 208u, c.V0);
        uint s19 = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, s19);
        uint x33 = c.S0;
        uint x34 = c.V0;
        c.V0 = x33 + x34;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, x33, x34);
        // Copies the single byte at that same clamped address into this+156.
        c.V0 = memory.ReadU8(c.V0 + 212u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        memory.WriteU8(c.S0 + 156u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 156u, c.V0);
        c.V0 = 0x80140000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Copies the global word at 0x80140000 - 4212 into this+144.
        c.V0 = memory.ReadU32(c.V0 - 4212u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 4212u, c.V0);
        memory.WriteU32(c.S0 + 144u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
        // Restores the saved registers and pops the 48-byte frame, so the caller sees S0 to S3, RA
        // and SP as they were.
        c.RA = memory.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S3 = memory.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = memory.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = memory.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = memory.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint s20 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, s20);
    }

    /// <summary>
    /// Runs the delegate in __HookSlots[709] when one is registered. Otherwise it runs
    /// Cleanup__17tScreenTrophyRoom_Orig; exactly one of the two runs, with the same c and m.
    /// </summary>
    [HookSlot(709)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Cleanup__17tScreenTrophyRoom(CpuContext c, IMemory m) {
        Action<CpuContext, IMemory>? hook = __HookSlots[709];
        if(hook is not null) {
            hook(c, m);
        } else {
            Cleanup__17tScreenTrophyRoom_Orig(c, m);
        }
    }
}
