/*
 * Routines that run MIPS-style instructions one at a time against a shared CpuContext and
 * PSMemory, with arguments in A0/A1 and results in V0 and in memory. After each register or memory
 * write, when Pgxp.CpuTracking is set, a PgxpCpu call mirrors the same operation into shadow
 * tracking. iSNDpatchkey_Orig and iSNDcalcvol_Orig both find a 100-byte record by reading an array
 * pointer at 0x803F8BA4+0x94 and adding 100 times an index. The first scans those records and
 * moves a cursor that the caller owns; the second builds a byte at record offset 0x2d from chained
 * products and table lookups. Each public wrapper runs the handler in its numbered hook slot if
 * one is set, and runs the _Orig body only when none is.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.PgxpRegIndex;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    /// <summary>
    /// Takes a record index in A0 and in A1 the address of a signed 32-bit cursor. Returns V0=1
    /// when it finds a matching record or claims the cursor, and V0=0 otherwise. A0 and A3 are
    /// overwritten on the scanning path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDpatchkey_Orig(CpuContext c, IMemory ram)
    {
        // In unchecked context all uint arithmetic wraps at 32 bits as the registers do. The cast
        // requires ram to be a PSMemory instance.
        unchecked{PSMemory m = (PSMemory)ram;
        // Together with the add below, this forms 0x80400000 + 0xFFFF8BA4, which wraps to
        // 0x803F8BA4. That address is the base used for the array pointer, the record count and
        // the constants read below.
        c.V0 = 0x8040_0000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(P2i, c.V0);
        // The __prev locals hold a register's value before it is overwritten, because each PgxpCpu
        // call receives both the old and the new value.
        var __prev_c4_0 = c.V0;
        {c.A3 = c.V0 + 0xffff8ba4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(P7i, P2i, unchecked((short)0xffff8ba4), c.A3, __prev_c4_0);}
        var __prev_c4_1 = c.A0;
        {c.V0 = c.A0 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P4i, 1, c.V0, __prev_c4_1);}
        var __prev_c4_2 = c.V0;
        var __prev_c4_3 = c.A0;
        {c.V0 = __prev_c4_2 + __prev_c4_3;
        if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P4i, c.V0, __prev_c4_2, __prev_c4_3);}
        var __prev_c4_4 = c.V0;
        {c.V0 = c.V0 << 3;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 3, c.V0, __prev_c4_4);}
        var __prev_c4_5 = c.V0;
        var __prev_c4_6 = c.A0;
        {c.V0 = __prev_c4_5 + __prev_c4_6;
        if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P4i, c.V0, __prev_c4_5, __prev_c4_6);}
        c.V1 = m.ReadU32(c.A3 + 0x94);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.A3 + 0x94, c.V1);
        var __prev_c4_7 = c.V0;
        {c.V0 = c.V0 << 2;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 2, c.V0, __prev_c4_7);}
        var __prev_c4_8 = c.V1;
        var __prev_c4_9 = c.V0;
        {c.V1 = __prev_c4_8 + __prev_c4_9;
        if(Pgxp.CpuTracking) PgxpCpu.Add(P3i, P3i, P2i, c.V1, __prev_c4_8, __prev_c4_9);}
        // Byte 0x37 of the caller's record is the key that the scan matches. A zero key takes the
        // cursor-claim path at the end instead. Byte loads invalidate the shadow register rather
        // than track it.
        c.A2 = m.ReadU8(c.V1 + 0x37);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P6i);
        
        if (c.A2 != 0)
        {
            // The cursor is pre-incremented and stored, so the scan begins after the current entry
            // and the caller can see how far it advanced.
            c.V0 = m.ReadU32(c.A1);if(Pgxp.CpuTracking) PgxpCpu.Lw(P2i, c.A1, c.V0);
            var __prev_c4_10 = c.V0;
            {c.V0 = c.V0 + 1;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(P2i, P2i, unchecked((short)1), c.V0, __prev_c4_10);}
            m.WriteU32(c.A1, c.V0);if(Pgxp.CpuTracking) PgxpCpu.Sw(P2i, c.A1, c.V0);
            // The record count is an unsigned byte (0..255) at base+0x11. The comparison is
            // signed, so a negative cursor always counts as below it.
            c.V1 = m.ReadU8(c.A3 + 0x11);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P3i);
            var __prev_c4_11 = c.V0;
            var __prev_c4_12 = c.V1;
            {c.V0 = ((int)__prev_c4_11 < (int)__prev_c4_12) ? 1u : 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Slt(P2i, P2i, P3i, c.V0, __prev_c4_11, __prev_c4_12);}
        
            // When the incremented cursor already reaches the count, the method returns 0 and the
            // cursor stays incremented.
            if (c.V0 == 0)
            {
                c.A0 = c.A3;if(Pgxp.CpuTracking) PgxpCpu.Move(P4i, P7i, c.A0);
            }
            else
            {
                // A0 now holds the base and A3 the constant 1 used to test byte 0xb. Both caller
                // values are lost.
                c.A0 = c.A3;if(Pgxp.CpuTracking) PgxpCpu.Move(P4i, P7i, c.A0);
                c.A3 = 1;if(Pgxp.CpuTracking) PgxpCpu.Const(P7i, c.A3);
            
                while (true)
                {
                    // Interrupts are polled on every pass, so pending interrupts are serviced
                    // during a long scan.
                    Interrupts.Poll(c, m);
                    // The candidate record is recomputed from the cursor in memory with the same
                    // multiply by 100.
                    c.V1 = m.ReadU32(c.A1);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.A1, c.V1);
                    var __prev_c4_13 = c.V1;
                    {c.V0 = c.V1 << 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P3i, 1, c.V0, __prev_c4_13);}
                    var __prev_c4_14 = c.V0;
                    var __prev_c4_15 = c.V1;
                    {c.V0 = __prev_c4_14 + __prev_c4_15;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P3i, c.V0, __prev_c4_14, __prev_c4_15);}
                    var __prev_c4_16 = c.V0;
                    {c.V0 = c.V0 << 3;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 3, c.V0, __prev_c4_16);}
                    var __prev_c4_17 = c.V0;
                    var __prev_c4_18 = c.V1;
                    {c.V0 = __prev_c4_17 + __prev_c4_18;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P3i, c.V0, __prev_c4_17, __prev_c4_18);}
                    c.V1 = m.ReadU32(c.A0 + 0x94);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.A0 + 0x94, c.V1);
                    var __prev_c4_19 = c.V0;
                    {c.V0 = c.V0 << 2;
                    if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 2, c.V0, __prev_c4_19);}
                    var __prev_c4_20 = c.V1;
                    var __prev_c4_21 = c.V0;
                    {c.V1 = __prev_c4_20 + __prev_c4_21;
                    if(Pgxp.CpuTracking) PgxpCpu.Add(P3i, P3i, P2i, c.V1, __prev_c4_20, __prev_c4_21);}
                    c.V0 = m.ReadU8(c.V1 + 0x37);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
                    
                    // A record matches only if three tests all pass: byte 0x37 equals the key,
                    // signed byte 0xb equals 1, and the record's first word is nonnegative. On a
                    // match the cursor is left pointing at that record.
                    if (c.V0 == c.A2)
                    {
                        c.V0 = (uint)(sbyte)m.ReadU8(c.V1 + 0xb);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
                    
                        if (c.V0 == c.A3)
                        {
                            c.V0 = m.ReadU32(c.V1);if(Pgxp.CpuTracking) PgxpCpu.Lw(P2i, c.V1, c.V0);
                    
                            if ((int)c.V0 >= 0)
                            {
                                c.V0 = 1;if(Pgxp.CpuTracking) PgxpCpu.Const(P2i, c.V0);
                                return;
                            }
                        }
                    }
                
                    // When a record fails any test, the cursor advances and is checked against the
                    // count again. With count 5 and a starting cursor of 2, records 3 and 4 are
                    // checked, and if neither matches the method exits with the cursor at 5.
                    c.V0 = m.ReadU32(c.A1);if(Pgxp.CpuTracking) PgxpCpu.Lw(P2i, c.A1, c.V0);
                    var __prev_c4_22 = c.V0;
                    {c.V0 = c.V0 + 1;
                    if(Pgxp.CpuTracking) PgxpCpu.Addi(P2i, P2i, unchecked((short)1), c.V0, __prev_c4_22);}
                    m.WriteU32(c.A1, c.V0);if(Pgxp.CpuTracking) PgxpCpu.Sw(P2i, c.A1, c.V0);
                    c.V1 = m.ReadU8(c.A0 + 0x11);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P3i);
                    var __prev_c4_23 = c.V0;
                    var __prev_c4_24 = c.V1;
                    {c.V0 = ((int)__prev_c4_23 < (int)__prev_c4_24) ? 1u : 0u;
                    if(Pgxp.CpuTracking) PgxpCpu.Slt(P2i, P2i, P3i, c.V0, __prev_c4_23, __prev_c4_24);}
                    
                    if (c.V0 == 0)
                    {
                        break;
                    }
                
                    c.V0 = 0;if(Pgxp.CpuTracking) PgxpCpu.Move(P2i, P0i, c.V0);
                }
            }
        
            c.V0 = 0;if(Pgxp.CpuTracking) PgxpCpu.Move(P2i, P0i, c.V0);
            return;

        }
        
        // Zero-key path: a cursor that is zero or positive is left unchanged and the method
        // returns 0.
        c.V0 = m.ReadU32(c.A1);if(Pgxp.CpuTracking) PgxpCpu.Lw(P2i, c.A1, c.V0);
        
        if ((int)c.V0 >= 0)
        {
            c.V0 = 0;if(Pgxp.CpuTracking) PgxpCpu.Move(P2i, P0i, c.V0);
            return;
        }
    
        c.V0 = 0;if(Pgxp.CpuTracking) PgxpCpu.Move(P2i, P0i, c.V0);
        // A negative cursor is claimed by storing the caller's index in it. For example, a cursor
        // of -1 with A0=7 becomes 7 and the method returns 1.
        m.WriteU32(c.A1, c.A0);if(Pgxp.CpuTracking) PgxpCpu.Sw(P4i, c.A1, c.A0);

        c.V0 = 1;if(Pgxp.CpuTracking) PgxpCpu.Const(P2i, c.V0);
    
        return;}
    }

    /// <summary>
    /// If a handler is registered in slot 2280 it replaces the body completely; otherwise
    /// iSNDcalcvol_Orig runs.
    /// </summary>
    [HookSlot(2280)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void iSNDcalcvol(CpuContext c, IMemory ram)
    {
        var slot = __HookSlots[2280];
        if(slot != null) { slot(c, ram); return; }
        iSNDcalcvol_Orig(c, ram);
    }
    /// <summary>
    /// Takes a record index in A0 and writes its result byte at record offset 0x2d. A0 ends up
    /// holding the record address, and A1, V0, V1, HI and LO are overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    
    public static void iSNDcalcvol_Orig(CpuContext c, IMemory ram)
    {
        unchecked{PSMemory m = (PSMemory)ram;
        c.A1 = 0x8040_0000;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(P5i, c.A1);
        var __prev_c5_0 = c.A1;
        {c.A1 = c.A1 + 0xffff8ba4;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(P5i, P5i, unchecked((short)0xffff8ba4), c.A1, __prev_c5_0);}
        var __prev_c4_0 = c.A0;
        {c.V0 = c.A0 << 1;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P4i, 1, c.V0, __prev_c4_0);}
        var __prev_c4_1 = c.V0;
        var __prev_c4_2 = c.A0;
        {c.V0 = __prev_c4_1 + __prev_c4_2;
        if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P4i, c.V0, __prev_c4_1, __prev_c4_2);}
        var __prev_c4_3 = c.V0;
        {c.V0 = c.V0 << 3;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 3, c.V0, __prev_c4_3);}
        var __prev_c4_4 = c.V0;
        var __prev_c4_5 = c.A0;
        {c.V0 = __prev_c4_4 + __prev_c4_5;
        if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P4i, c.V0, __prev_c4_4, __prev_c4_5);}
        c.V1 = m.ReadU32(c.A1 + 0x94);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.A1 + 0x94, c.V1);
        var __prev_c4_6 = c.V0;
        {c.V0 = c.V0 << 2;
        if(Pgxp.CpuTracking) PgxpCpu.Sll(P2i, P2i, 2, c.V0, __prev_c4_6);}
        var __prev_c4_7 = c.V1;
        var __prev_c4_8 = c.V0;
        {c.A0 = __prev_c4_7 + __prev_c4_8;
        // A0 now holds the record address in place of the index, and every later offset is
        // relative to it.
        if(Pgxp.CpuTracking) PgxpCpu.Add(P4i, P3i, P2i, c.A0, __prev_c4_7, __prev_c4_8);}
        // The value is built from the signed byte at 0x2c times the halfwords at 0x1e and 0x26,
        // then times the signed byte at base+0x3d. Only the low 32 bits of each product are kept,
        // so overflow wraps.
        c.V1 = (uint)(sbyte)m.ReadU8(c.A0 + 0x2c);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P3i);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x1e);if(Pgxp.CpuTracking) PgxpCpu.Lh(P2i, c.A0 + 0x1e, c.V0);
        var __prev_c4_9 = c.V1;
        // The signed 64-bit product is split into LO and HI, as a MIPS mult does. Later steps
        // choose which half to read.
        var __prev_c4_10 = c.V0;
        {long product = (long)(int)__prev_c4_9 * (long)(int)__prev_c4_10;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P3i, P2i, c.HI, c.LO, __prev_c4_9, __prev_c4_10, true);}
        c.V1 = c.LO;if(Pgxp.CpuTracking) PgxpCpu.Mflo(P3i, c.V1, c.LO);
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 0x26);if(Pgxp.CpuTracking) PgxpCpu.Lh(P2i, c.A0 + 0x26, c.V0);
        var __prev_c4_11 = c.V1;
        var __prev_c4_12 = c.V0;
        {long product = (long)(int)__prev_c4_11 * (long)(int)__prev_c4_12;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P3i, P2i, c.HI, c.LO, __prev_c4_11, __prev_c4_12, true);}
        c.V1 = c.LO;if(Pgxp.CpuTracking) PgxpCpu.Mflo(P3i, c.V1, c.LO);
        c.V0 = (uint)(sbyte)m.ReadU8(c.A1 + 0x3d);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
        var __prev_c4_13 = c.V1;
        var __prev_c4_14 = c.V0;
        {long product = (long)(int)__prev_c4_13 * (long)(int)__prev_c4_14;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P3i, P2i, c.HI, c.LO, __prev_c4_13, __prev_c4_14, true);}
        c.V0 = c.LO;if(Pgxp.CpuTracking) PgxpCpu.Mflo(P2i, c.V0, c.LO);
        c.V1 = 0x4186_0000;if(Pgxp.CpuTracking) PgxpCpu.Lui(P3i, c.V1);
        var __prev_c4_15 = c.V1;
        {c.V1 = c.V1 | 0x143d;
        if(Pgxp.CpuTracking) PgxpCpu.Ori(P3i, P3i, unchecked((ushort)0x143d), c.V1, __prev_c4_15);}
        // The product is multiplied by the constant 0x4186143D, and only the high word of that
        // result is used next.
        var __prev_c4_16 = c.V0;
        var __prev_c4_17 = c.V1;
        {long product = (long)(int)__prev_c4_16 * (long)(int)__prev_c4_17;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P2i, P3i, c.HI, c.LO, __prev_c4_16, __prev_c4_17, true);}
        // Loaded here but tested after the scaling: a nonzero word at 0x50 is the address of a
        // signed-byte table.
        c.A1 = m.ReadU32(c.A0 + 0x50);if(Pgxp.CpuTracking) PgxpCpu.Lw(P5i, c.A0 + 0x50, c.A1);
        // V0 becomes the sign of the product, 0 or 0xFFFFFFFF.
        var __prev_c4_18 = c.V0;
        {c.V0 = (uint)((int)c.V0 >> 31);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(P2i, P2i, 31, c.V0, __prev_c4_18);}
        // The high word is shifted right by 19 and the sign is subtracted, which raises negative
        // results by one. For example, -3 from the shift with a negative product gives -2.
        c.V1 = c.HI;if(Pgxp.CpuTracking) PgxpCpu.Mfhi(P3i, c.V1, c.HI);
        var __prev_c4_19 = c.V1;
        {c.V1 = (uint)((int)c.V1 >> 19);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(P3i, P3i, 19, c.V1, __prev_c4_19);}
        var __prev_c4_20 = c.V1;
        var __prev_c4_21 = c.V0;
        {c.V1 = __prev_c4_20 - __prev_c4_21;
        if(Pgxp.CpuTracking) PgxpCpu.Sub(P3i, P3i, P2i, c.V1, __prev_c4_20, __prev_c4_21);}
    
        // With no table at 0x50, the scaled value's low byte is the result, unless the 0x44 step
        // below replaces it.
        if (c.A1 == 0)
        {
            m.WriteU8(c.A0 + 0x2d, (byte)c.V1);if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2d, c.V1);
        }
        else
        {
            // Stored first, then overwritten below by the table-adjusted value. The table index is
            // the unsigned byte at 0x3a.
            m.WriteU8(c.A0 + 0x2d, (byte)c.V1);if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2d, c.V1);
            c.V0 = m.ReadU8(c.A0 + 0x3a);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
            var __prev_c4_22 = c.V1;
            {c.V1 = c.V1 << 24;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(P3i, P3i, 24, c.V1, __prev_c4_22);}
            var __prev_c4_23 = c.A1;
            var __prev_c4_24 = c.V0;
            {c.V0 = __prev_c4_23 + __prev_c4_24;
            if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P5i, P2i, c.V0, __prev_c4_23, __prev_c4_24);}
            // The table entry is read as a signed byte and multiplied by the sign-extended value.
            c.V0 = (uint)(sbyte)m.ReadU8(c.V0);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
            var __prev_c4_25 = c.V1;
            {c.V1 = (uint)((int)c.V1 >> 24);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(P3i, P3i, 24, c.V1, __prev_c4_25);}
            var __prev_c4_26 = c.V1;
            var __prev_c4_27 = c.V0;
            {long product = (long)(int)__prev_c4_26 * (long)(int)__prev_c4_27;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P3i, P2i, c.HI, c.LO, __prev_c4_26, __prev_c4_27, true);}
            c.V1 = c.LO;if(Pgxp.CpuTracking) PgxpCpu.Mflo(P3i, c.V1, c.LO);
            // The product is multiplied by 0x81020409 taken as a signed value. The high word is
            // added back to the product, shifted right by 6, and the product's sign is subtracted,
            // which applies the same negative-result adjustment as above.
            c.V0 = 0x8102_0000;if(Pgxp.CpuTracking) PgxpCpu.Lui(P2i, c.V0);
            var __prev_c4_28 = c.V0;
            {c.V0 = c.V0 | 0x409;
            if(Pgxp.CpuTracking) PgxpCpu.Ori(P2i, P2i, unchecked((ushort)0x409), c.V0, __prev_c4_28);}
            var __prev_c4_29 = c.V1;
            var __prev_c4_30 = c.V0;
            {long product = (long)(int)__prev_c4_29 * (long)(int)__prev_c4_30;c.LO = (uint)product;c.HI = (uint)(product >> 32);if(Pgxp.CpuTracking) PgxpCpu.Mult(P3i, P2i, c.HI, c.LO, __prev_c4_29, __prev_c4_30, true);}
            c.V0 = c.HI;if(Pgxp.CpuTracking) PgxpCpu.Mfhi(P2i, c.V0, c.HI);
            var __prev_c4_31 = c.V0;
            var __prev_c4_32 = c.V1;
            {c.V0 = __prev_c4_31 + __prev_c4_32;
            if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P2i, P3i, c.V0, __prev_c4_31, __prev_c4_32);}
            var __prev_c4_33 = c.V0;
            {c.V0 = (uint)((int)c.V0 >> 6);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(P2i, P2i, 6, c.V0, __prev_c4_33);}
            var __prev_c4_34 = c.V1;
            {c.V1 = (uint)((int)c.V1 >> 31);
            if(Pgxp.CpuTracking) PgxpCpu.Sra(P3i, P3i, 31, c.V1, __prev_c4_34);}
            var __prev_c4_35 = c.V0;
            var __prev_c4_36 = c.V1;
            {c.V0 = __prev_c4_35 - __prev_c4_36;
            if(Pgxp.CpuTracking) PgxpCpu.Sub(P2i, P2i, P3i, c.V0, __prev_c4_35, __prev_c4_36);}
            m.WriteU8(c.A0 + 0x2d, (byte)c.V0);if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2d, c.V0);
        }
    
        // A second byte table sits at 0x44. It is indexed by the signed byte stored at 0x2d, so
        // this step has to come after every 0x2d write above.
        c.V1 = m.ReadU32(c.A0 + 0x44);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.A0 + 0x44, c.V1);
        
        if (c.V1 != 0)
        {
            // Because the index is signed, a stored byte of 0xFE reads the entry two bytes before
            // the table's start.
            c.V0 = (uint)(sbyte)m.ReadU8(c.A0 + 0x2d);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
            var __prev_c4_37 = c.V1;
            var __prev_c4_38 = c.V0;
            {c.V0 = __prev_c4_37 + __prev_c4_38;
            if(Pgxp.CpuTracking) PgxpCpu.Add(P2i, P3i, P2i, c.V0, __prev_c4_37, __prev_c4_38);}
            c.V0 = m.ReadU8(c.V0);if(Pgxp.CpuTracking) PgxpCpu.Invalidate(P2i);
            // The stored result is replaced with the unsigned byte taken from the table.
            m.WriteU8(c.A0 + 0x2d, (byte)c.V0);if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x2d, c.V0);
        }
    
    return;}
    }

    /// <summary>
    /// If a handler is registered in slot 2281 it runs instead of func_800FFAEC_Orig.
    /// </summary>
    [HookSlot(2281)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FFAEC(CpuContext c, IMemory ram)
    {
        var slot = __HookSlots[2281];
        if(slot != null) { slot(c, ram); return; }
        func_800FFAEC_Orig(c, ram);
    }
    /// <summary>
    /// Splits A0 into two halfwords and stores them through the pointer at 0x803F8C54+0x514. For
    /// A0=0x12345678, 0x5678 goes to offset 0x188 and 0x1234 to offset 0x18a. On return A0 holds
    /// the sign-extended high half and V0 holds the pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    
    public static void func_800FFAEC_Orig(CpuContext c, IMemory ram)
    {
        unchecked{PSMemory m = (PSMemory)ram;
        // Together with the add below, this forms 0x80400000 + 0xFFFF8C54, which wraps to
        // 0x803F8C54.
        c.V0 = 0x8040_0000;if(Pgxp.CpuTracking) PgxpCpu.Lui(P2i, c.V0);
        var __prev_c4_0 = c.V0;
        {c.V0 = c.V0 + 0xffff8c54;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(P2i, P2i, unchecked((short)0xffff8c54), c.V0, __prev_c4_0);}
        c.V1 = m.ReadU32(c.V0 + 0x514);if(Pgxp.CpuTracking) PgxpCpu.Lw(P3i, c.V0 + 0x514, c.V1);
        var __prev_c4_1 = c.A0;
        {m.WriteU16(c.V1 + 0x188, unchecked((ushort)__prev_c4_1));if(Pgxp.CpuTracking) PgxpCpu.Sh(P4i, c.V1 + 0x188, __prev_c4_1);}
        // The pointer is read from memory again after the first store, so any change that store
        // makes to it is seen.
        c.V0 = m.ReadU32(c.V0 + 0x514);if(Pgxp.CpuTracking) PgxpCpu.Lw(P2i, c.V0 + 0x514, c.V0);
        var __prev_c4_2 = c.A0;
        {c.A0 = (uint)((int)c.A0 >> 16);
        if(Pgxp.CpuTracking) PgxpCpu.Sra(P4i, P4i, 16, c.A0, __prev_c4_2);}
        var __prev_c4_3 = c.A0;
        {m.WriteU16(c.V0 + 0x18a, unchecked((ushort)__prev_c4_3));if(Pgxp.CpuTracking) PgxpCpu.Sh(P4i, c.V0 + 0x18a, __prev_c4_3);}
    return;}
    }

    /// <summary>
    /// If a handler is registered in slot 2282 it runs instead of func_800FFB14_Orig.
    /// </summary>
    [HookSlot(2282)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800FFB14(CpuContext c, IMemory ram)
    {
        var slot = __HookSlots[2282];
        if(slot != null) { slot(c, ram); return; }
        func_800FFB14_Orig(c, ram);
    }
}

// PGXP register numbers (MIPS numbering) used by this file.
file static class PgxpRegIndex
{
    /// <summary>
    /// Each constant names the register that a PgxpCpu call shadows, for example P2i for V0 and P4i
    /// for A0. P0i is the always-zero register that Move copies from to clear a register.
    /// </summary>
    public const int P0i = 0, P2i = 2, P3i = 3, P4i = 4, P5i = 5, P6i = 6, P7i = 7;
}
