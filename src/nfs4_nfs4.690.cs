/*
 * Builds fixed-size records in a memory area that a cursor word points into, and links each record
 * into a list whose 24-bit links sit in the low bits of each header word. Each _Orig method reads
 * a table base from 0x1F800000 and the cursor from 0x1F800004. It picks the table entry at base +
 * A2*4, swaps 24-bit links so the new record becomes the head of that entry's chain, moves the
 * cursor past the record and fills the record from the words at A0 and A1. The public methods run
 * the hook in __HookSlots when one is set and otherwise call the matching _Orig. When
 * Pgxp.CpuTracking is on, every step is also reported to PgxpCpu.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Writes a 24-byte record: a header word, the word from A1 with byte 7 forced to 40, and
        /// four consecutive words copied from A0. On return the cursor at 0x1F800004 has moved 24
        /// bytes forward. A2 is left holding the entry address (index*4 plus base), and V0, V1, T0,
        /// T1, T2 and A3 are overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800CF224_Orig(CpuContext c, IMemory m)
        {
            // The cast is needed because ReadU32, WriteU32 and WriteU8 are called on PSMemory; an
            // IMemory of any other type throws InvalidCastException here.
            PSMemory b = (PSMemory)m;
            // After the OR below, T2 is 0x1F800004, the address of the cursor word; the word just
            // before it, at 0x1F800000, holds the table base.
            c.T2 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            {
                uint prev = c.T2;
                c.T2 = c.T2 | 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, unchecked((ushort)4), c.T2, prev); }
            }
            // T0 becomes 0x00FFFFFF, the mask for the 24-bit link field; T1 below is 0xFF000000,
            // which keeps the top byte untouched.
            c.T0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            {
                uint prev = c.T0;
                c.T0 = c.T0 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, unchecked((ushort)65535), c.T0, prev); }
            }
            {
                // A2 arrives as a table index, and the shift turns it into a byte offset: index 3
                // becomes 12.
                uint prev = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, prev); }
            }
            c.T1 = 4278190080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            c.A3 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T2, c.A3); }
            {
                // Entry address is base + index*4; with base 0x80100000 and index 3 this gives
                // 0x8010000C. Nothing checks the index against the table size.
                uint prev = c.A2;
                uint op = c.V0;
                c.A2 = prev + op;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, prev, op); }
            }
            c.V1 = b.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            {
                // New header = the record's own top byte OR the entry's old 24-bit link, so the
                // record now points at whatever the entry pointed at before.
                uint op = c.V1;
                uint op2 = c.T1;
                c.V1 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, op, op2); }
            }
            {
                uint op = c.V0;
                uint op2 = c.T0;
                c.V0 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, op, op2); }
            }
            {
                uint op1 = c.V1;
                uint op2 = c.V0;
                c.V1 = op1 | op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, op1, op2); }
            }
            b.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
            {
                // The new cursor is the record start plus its size of 24 bytes; it is stored back
                // to 0x1F800004 further down.
                uint tmp = c.A3;
                c.V1 = c.A3 + 24u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 7, 24, c.V1, tmp); }
            }
            // The entry is read again after the header store, so if A2 and A3 ever coincide this
            // read sees the header that was just written.
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            {
                // Entry = its own top byte OR the low 24 bits of the record address. For a record
                // at 0x80120000 the entry's link becomes 0x120000, and the record carries the
                // entry's previous link, which makes this a push-front insert.
                uint op = c.A3;
                uint op2 = c.T0;
                c.T0 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 7, 8, c.T0, op, op2); }
            }
            b.WriteU32(c.T2, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.T2, c.V1); }
            {
                uint op = c.V0;
                uint op2 = c.T1;
                c.V0 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, op, op2); }
            }
            {
                uint op = c.V0;
                uint op2 = c.T0;
                c.V0 = op | op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, op, op2); }
            }
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
            // The word from A1 is stored at +4, and then byte 7 is overwritten, so only the low
            // three bytes of A1's word survive in the record.
            c.V1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            c.V0 = 5u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Byte 3 of the header is set to 5, the number of words after the header in this
            // six-word, 24-byte record. Byte stores are reported to the tracker with InvalidateMem
            // rather than Sw.
            b.WriteU8(c.A3 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 3u, c.V0); }
            c.V0 = 40u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.A3 + 4u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 4u, c.V1); }
            b.WriteU8(c.A3 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 7u, c.V0); }
            // The four words at A0, A0+4, A0+8 and A0+12 are copied unchanged to +8, +12, +16 and
            // +20.
            c.V0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            b.WriteU32(c.A3 + 8u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 8u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
            b.WriteU32(c.A3 + 12u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 12u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8u, c.V0); }
            b.WriteU32(c.A3 + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 16u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12u, c.V0); }
            b.WriteU32(c.A3 + 20u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 20u, c.V0); }
        }
        
        /// <summary>
        /// Dispatch for slot 1453: a registered hook replaces the whole body, and the _Orig routine
        /// runs only if the hook calls it itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1453)]
        public static void Flare_QuadRing__FPlP7CVECTORi(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1453];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            
            Flare_QuadRing__FPlP7CVECTORi_Orig(c, m);
        }
        /// <summary>
        /// Uses the same table lookup and link swap as func_800CF224_Orig, but writes a 36-byte
        /// record. The layout is: header; A1's word at +4 and +20; zero at +12 and +28; the A0
        /// words at +8, +16, +24 and +32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Flare_QuadRing__FPlP7CVECTORi_Orig(CpuContext c, IMemory m)
        {
            PSMemory b = (PSMemory)m;
            c.T2 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
            {
                uint prev = c.T2;
                c.T2 = c.T2 | 4u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(10, 10, unchecked((ushort)4), c.T2, prev); }
            }
            c.T0 = 16711680u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
            {
                uint prev = c.T0;
                c.T0 = c.T0 | 65535u;
                if (Pgxp.CpuTracking) { PgxpCpu.Ori(8, 8, unchecked((ushort)65535), c.T0, prev); }
            }
            {
                uint prev = c.A2;
                c.A2 = c.A2 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, prev); }
            }
            c.T1 = 4278190080u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
            c.V0 = 528482304u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V0 = b.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V0, c.V0); }
            // A3 is the current cursor, which is where the record is written; at this point the
            // cursor has not yet moved.
            c.A3 = b.ReadU32(c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.T2, c.A3); }
            {
                uint prev = c.A2;
                uint op = c.V0;
                c.A2 = prev + op;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, prev, op); }
            }
            c.V1 = b.ReadU32(c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A3, c.V1); }
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            {
                // Keeps the record's top byte and takes the entry's old link as the record's link,
                // as in the 24-byte variant.
                uint op = c.V1;
                uint op2 = c.T1;
                c.V1 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 9, c.V1, op, op2); }
            }
            {
                uint op = c.V0;
                uint op2 = c.T0;
                c.V0 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, op, op2); }
            }
            {
                uint op1 = c.V1;
                uint op2 = c.V0;
                c.V1 = op1 | op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, op1, op2); }
            }
            b.WriteU32(c.A3, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3, c.V1); }
            // The entry is re-read after the header store, and then its link is replaced by the
            // low 24 bits of the record address.
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A2, c.V0); }
            {
                uint op1 = c.A3;
                uint op2 = c.T0;
                c.T0 = op1 & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(8, 7, 8, c.T0, op1, op2); }
            }
            {
                uint op = c.V0;
                uint op2 = c.T1;
                c.V0 = op & op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 9, c.V0, op, op2); }
            }
            {
                uint op = c.V0;
                uint op2 = c.T0;
                c.V0 = op | op2;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 8, c.V0, op, op2); }
            }
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
            c.V1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            {
                // The cursor moves forward by this record's 36 bytes, which is nine words.
                uint tmp = c.A3;
                c.V0 = c.A3 + 36u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 7, 36, c.V0, tmp); }
            }
            b.WriteU32(c.T2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T2, c.V0); }
            // The zero words at +12 and +28 sit between the copied A0 words at an 8-byte stride.
            b.WriteU32(c.A3 + 12u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A3 + 12u, 0u); }
            b.WriteU32(c.A3 + 4u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 4u, c.V1); }
            // A1 is read a second time for the copy at +20; unlike the copy at +4, whose byte 7
            // becomes 58, this copy keeps all four bytes.
            c.V1 = b.ReadU32(c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A1, c.V1); }
            c.V0 = 8u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Byte 3 is 8 because 36 bytes is nine words, which leaves eight words after the
            // header.
            b.WriteU8(c.A3 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 3u, c.V0); }
            c.V0 = 58u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            b.WriteU32(c.A3 + 28u, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A3 + 28u, 0u); }
            b.WriteU8(c.A3 + 7u, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A3 + 7u, c.V0); }
            b.WriteU32(c.A3 + 20u, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.A3 + 20u, c.V1); }
            // The A0 words land at +8, +16, +24 and +32, so each is followed by either a zero or
            // A1's word.
            c.V0 = b.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }
            b.WriteU32(c.A3 + 8u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 8u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 4u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 4u, c.V0); }
            b.WriteU32(c.A3 + 16u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 16u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 8u, c.V0); }
            b.WriteU32(c.A3 + 24u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 24u, c.V0); }
            c.V0 = b.ReadU32(c.A0 + 12u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 12u, c.V0); }
            b.WriteU32(c.A3 + 32u, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A3 + 32u, c.V0); }
        }
        
        /// <summary>
        /// Dispatch for slot 1454 works the same way: a non-null hook runs instead of
        /// Flare_TextureQuad__FPlP7CVECTORci_Orig and then returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(1454)]
        public static void Flare_TextureQuad__FPlP7CVECTORci(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[1454];
            if (hook != null)
            {
                hook(c, m);
                return;
            }
            
            Flare_TextureQuad__FPlP7CVECTORci_Orig(c, m);
        }
    }
}
