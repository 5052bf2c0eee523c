/*
 * Maps a character code to its 11-byte glyph record in a font table and keeps cached font state
 * current. Font_Getcharacter first reads the record at index (code - 32). If that record does not
 * hold the code, it falls back to Font_textbsearch, a binary search over the whole table.
 * Font_SwitchFont calls setfont, then resets part of a font state block that sits at a fixed base
 * plus 28304. It stores a texture page and a byte from the space glyph's record in GP-relative
 * globals. Every routine uses CpuContext registers as MIPS code does: arguments in A0-A3, result
 * in V0, and S registers and RA saved in a stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Hle;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Bios;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class nfs4_nfs4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1426)]
    public static void Font_textbsearch__FiPcUlUl(CpuContext c, IMemory m)
    {
        // A hook installed in slot 1426 replaces the whole routine, so the original body runs only
        // when the slot is empty.
        var __hook = __HookSlots[1426];
        if (__hook != null) { __hook(c, m); return; }
        Font_textbsearch__FiPcUlUl_Orig(c, m);
    }
    
    /// <summary>
    /// Binary search over fixed-stride records. A0 is the key, A1 the table base, A2 the record
    /// count and A3 the stride in bytes. V0 returns the address of the record whose geti value
    /// equals the key, or 0. The records must be in ascending order, because a key above the probe
    /// moves the lower bound past it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_textbsearch__FiPcUlUl_Orig(CpuContext c, IMemory m)
    {
        var psmem = (PSMemory)m;
        // frame=40B
        var oldSp = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp); }
        // S0-S4 and RA are spilled into the 40-byte frame and reloaded before return, so callers
        // keep their S registers. The arguments move into S registers because the MIPS convention
        // does not keep A and V registers across the geti calls.
        psmem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32, c.S4); }
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 4, c.S4); }
        psmem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }
        psmem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A2;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 6, c.S1); }
        psmem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 7, c.S3); }
        psmem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36, c.RA); }
        bool found = false;
        // A zero count skips the loop and never reads the table, so V0 ends as 0.
        if (c.S1 == 0)
        {
            psmem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        }
        else
        {
            psmem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
            uint halfSrc = c.S1;
            // The probe index is half the remaining count, using an arithmetic shift as MIPS sra
            // does.
            c.V0 = (uint)((int)c.S1 >> 1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, 1, c.V0, halfSrc);}
            while (true)
            {
                // Lets pending interrupts be serviced on each probe, so a long search does not
                // hold them off.
                Interrupts.Poll(c, m);
                uint multLhs = c.V0; uint multRhs = c.S3;
                { var product = (long)(int)(multLhs) * (long)(int)(multRhs); c.LO = (uint)product; c.HI = (uint)(product >> 32); }
                if (Pgxp.CpuTracking) { PgxpCpu.Mult(2, 19, c.HI, c.LO, multLhs, multRhs, true); }
                c.A1 = unchecked((uint)2L);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }
                uint tableBase = c.S2; uint offset = c.V1;
                c.S0 = tableBase + offset;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 3, c.S0, tableBase, offset);}
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
                // RA gets a fixed guest return address before the call, as a jal would set it.
                c.RA = unchecked((uint)2148320332L);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // geti is called with the probe address in A0 and 2 in A1, and its V0 is compared
                // against the key.
                geti(c, m);
                uint key = c.S4; uint entry = c.V0;
                // The 32-bit difference, key minus entry, read as signed, picks the branch; zero
                // means an exact match and returns the probe address.
                c.V0 = key - entry;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 20, 2, c.V0, key, entry);}
                if (c.V0 == 0)
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0);}
                    found = true;
                    break;
                }
                // Key above the probe: the base moves one record past the probe and the count
                // loses one for the probe itself; the halving below then drops the lower half.
                // Example with count 8 and stride 11: the probe is index 4 at base+44, the base
                // becomes base+55, the count goes 7 then 3, and the next probe is index 1.
                if ((int)(c.V0) > 0)
                {
                    uint current = c.S0; uint stride = c.S3;
                    c.S2 = current + stride;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 16, 19, c.S2, current, stride);}
                    uint countBefore = c.S1; uint minusOne = unchecked((uint)-1L);
                    c.S1 = countBefore + minusOne;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1, countBefore); }
                }
                // Key below the probe: the base stays and only the halving narrows the range. For
                // example, count 8 becomes 4 and the next probe is index 2.
                uint countToHalve = c.S1;
                c.S1 = (uint)((int)c.S1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(17, 17, 1, c.S1, countToHalve);}
                // Each pass at least halves the count, so the loop ends after about log2(count)+1
                // probes.
                if (c.S1 == 0) break;
                uint nextHalfSrc = c.S1;
                c.V0 = (uint)((int)c.S1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, 1, c.V0, nextHalfSrc);}
            }
            if (!found)
            {
                uint lastHalfSrc = c.S1;
                c.V0 = (uint)((int)c.S1 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 17, 1, c.V0, lastHalfSrc);}
            }
        }
        // When no record matched, V0 returns 0.
        if (!found)
        {
            c.V0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0);}
        }
        c.RA = psmem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
        c.S4 = psmem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32, c.S4); }
        c.S3 = psmem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = psmem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = psmem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = psmem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint exitSp = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, exitSp); }
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1427)]
    public static void Font_Getcharacter__Fi(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1427];
        if (__hook != null) { __hook(c, m); return; }
        Font_Getcharacter__Fi_Orig(c, m);
    }
    
    /// <summary>
    /// Returns in V0 the address of the record for the character code in A0. It tries the directly
    /// indexed record first and calls Font_textbsearch only when that record's value differs from
    /// the code.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_Getcharacter__Fi_Orig(CpuContext c, IMemory m)
    {
        var psmem = (PSMemory)m;
        // frame=40B
        var oldSp = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, oldSp); }
        psmem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20, c.S1); }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        c.A1 = unchecked((uint)2L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.V0 = unchecked((uint)2148728832L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        psmem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28, c.S3); }
        uint fontBase = c.V0;
        // S3 points at the font state block that Font_SwitchFont also uses. The table pointer is
        // at +132 and the record count at +116.
        c.S3 = fontBase + 28304;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, 28304, c.S3, fontBase); }
        // The offset is 11*(code-32), built without a multiply. index*2+index gives 3*index, the
        // shift by A1=2 gives 12*index, and subtracting index leaves 11*index. Example: code 65
        // gives index 33, then 396-33 = 363. A code below 32 gives a negative offset, so the first
        // probe lands ahead of the table start.
        uint character = c.S1; uint minusSpace = unchecked((uint)-32L);
        c.V1 = character + minusSpace;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 17, unchecked((short)-32), c.V1, character); }
        uint index = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, index);}
        uint doubled = c.V0; uint single = c.V1;
        c.V0 = doubled + single;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, doubled, single);}
        uint shift = c.A1; uint tripled = c.V0;
        c.V0 = tripled << ((int)(shift) & 31);
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)(shift) & 31, c.V0, tripled);}
        psmem.WriteU32(c.SP + 32, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 32, c.RA); }
        psmem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24, c.S2); }
        psmem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16, c.S0); }
        // The table base is loaded here and kept in S2 so the search branch can pass it on.
        c.S2 = psmem.ReadU32(c.S3 + 132);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.S3 + 132, c.S2); }
        uint scaled = c.V0; uint correction = c.V1;
        c.V0 = scaled - correction;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, scaled, correction);}
        uint tableBase = c.S2; uint offset = c.V0;
        c.S0 = tableBase + offset;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 18, 2, c.S0, tableBase, offset);}
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
        c.RA = unchecked((uint)2148320492L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        geti(c, m);
        // A match at the direct index is returned at once. Otherwise the full table is searched
        // with key = code, count from +116 and stride 11.
        if (c.V0 == c.S1)
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 16, c.V0);}
        }
        else
        {
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 18, c.A1); }
            c.A2 = psmem.ReadU32(c.S3 + 116);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S3 + 116, c.A2); }
            c.A3 = unchecked((uint)11L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.RA = unchecked((uint)2148320516L);
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // Font_textbsearch leaves its result in V0, which becomes this routine's result: a
            // record address, or 0 when the code is absent.
            Font_textbsearch__FiPcUlUl(c, m);
        }
        c.RA = psmem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 32, c.RA); }
        c.S3 = psmem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28, c.S3); }
        c.S2 = psmem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24, c.S2); }
        c.S1 = psmem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = psmem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint exitSp = c.SP;
        c.SP += 40;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, exitSp); }
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1428)]
    public static void func_800CC52C(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1428];
        if (__hook != null) { __hook(c, m); return; }
        func_800CC52C_Orig(c, m);
    }
    
    /// <summary>
    /// Writes A0 into the word at GP+6328, the same word Font_ReSetBlitter sets back to a fixed
    /// default.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800CC52C_Orig(CpuContext c, IMemory m)
    {
        var psmem = (PSMemory)m;
        // frame=0B
        psmem.WriteU32(c.GP + 6328, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.GP + 6328, c.A0); }
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1429)]
    public static void Font_ReSetBlitter__Fv(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1429];
        if (__hook != null) { __hook(c, m); return; }
        Font_ReSetBlitter__Fv_Orig(c, m);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_ReSetBlitter__Fv_Orig(CpuContext c, IMemory m)
    {
        var psmem = (PSMemory)m;
        // frame=0B
        c.V0 = unchecked((uint)2148335616L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        uint blitterBase = c.V0;
        c.V0 = blitterBase - 16372;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-16372), c.V0, blitterBase); }
        psmem.WriteU32(c.GP + 6328, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.GP + 6328, c.V0); }
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1430)]
    public static void Font_SwitchFont__FPc(CpuContext c, IMemory m)
    {
        var __hook = __HookSlots[1430];
        if (__hook != null) { __hook(c, m); return; }
        Font_SwitchFont__FPc_Orig(c, m);
    }
    
    /// <summary>
    /// Calls setfont with the caller's A0 unchanged, then rebuilds state that depends on the font.
    /// It clears three words of the state block, stores a texture page at GP+4884 and stores a byte
    /// from the space record at GP+4882.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Font_SwitchFont__FPc_Orig(CpuContext c, IMemory m)
    {
        var psmem = (PSMemory)m;
        // frame=24B
        var oldSp = c.SP;
        c.SP -= 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, oldSp); }
        // RA is saved because this routine makes three calls of its own.
        psmem.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16, c.RA); }
        c.RA = unchecked((uint)2148320604L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        setfont(c, m);
        c.V0 = unchecked((uint)2148728832L);
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0);}
        uint fontBase = c.V0;
        c.V0 = fontBase + 28304;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 28304, c.V0, fontBase); }
        // V1 is the pointer held at state block +136. Its first byte and its word at +12 supply
        // the texture page arguments.
        c.V1 = psmem.ReadU32(c.V0 + 136);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.V0 + 136, c.V1); }
        // The word at GP+4876 goes to GetTPage_nfs4 unchanged as its second argument.
        c.A1 = psmem.ReadU32(c.GP + 4876);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.GP + 4876, c.A1); }
        // The words at +148, +152 and +156 are zeroed only after setfont has returned.
        psmem.WriteU32(c.V0 + 148, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 148, 0); }
        psmem.WriteU32(c.V0 + 152, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 152, 0); }
        psmem.WriteU32(c.V0 + 156, 0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V0 + 156, 0); }
        c.A0 = psmem.ReadU8(c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
        c.A2 = psmem.ReadU32(c.V1 + 12);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 + 12, c.A2); }
        uint modeBits = c.A0;
        // Only the low two bits of the first byte are passed in A0.
        c.A0 = modeBits & 0x0003;
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(4, 4, 3, c.A0, modeBits);}
        uint packedForY = c.A2;
        // Two signed 12-bit fields come out of the word at +12. Bits 0-11 go to A2 through <<20
        // then >>20, and bits 16-27 go to A3 through <<4 then >>20. Example: 0x00F00140 gives A2 =
        // 320 and A3 = 240, while a field of 0xFFF gives -1.
        c.A3 = packedForY << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(7, 6, 4, c.A3, packedForY);}
        uint packedForX = c.A2;
        c.A2 = packedForX << 20;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 20, c.A2, packedForX);}
        uint shiftedX = c.A2;
        c.A2 = (uint)((int)c.A2 >> 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(6, 6, 20, c.A2, shiftedX);}
        uint shiftedY = c.A3;
        c.A3 = (uint)((int)c.A3 >> 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(7, 7, 20, c.A3, shiftedY);}
        c.RA = unchecked((uint)2148320664L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        GetTPage_nfs4(c, m);
        // Only the low 16 bits of the GetTPage_nfs4 result are kept.
        psmem.WriteU16(c.GP + 4884, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.GP + 4884, c.V0); }
        c.A0 = unchecked((uint)32L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = unchecked((uint)2148320676L);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Code 32 is the base of the direct index, so the first probe reads the record at the
        // table start.
        Font_Getcharacter__Fi(c, m);
        // The byte at offset 8 of the space record is cached at GP+4882. Reloading RA between the
        // load and the store leaves V0 untouched.
        c.V0 = psmem.ReadU8(c.V0 + 8);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        c.RA = psmem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16, c.RA); }
        psmem.WriteU8(c.GP + 4882, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.GP + 4882, c.V0); }
        uint exitSp = c.SP;
        c.SP += 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, exitSp); }
        return;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [RecompOne.Runtime.Modding.HookSlot(1431)]
    public static void Font_DeInit__Fv(CpuContext c, IMemory m)
    {
        // An installed hook in slot 1431 fully replaces the deinit routine; with an empty slot the
        // _Orig body runs.
        var __hook = __HookSlots[1431];
        if (__hook != null) { __hook(c, m); return; }
        Font_DeInit__Fv_Orig(c, m);
    }
}
