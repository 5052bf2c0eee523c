namespace Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;

public static partial class nfs4_nfs4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800BEDAC_Orig(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint temp_s0;

        // 0x800BEDAC: add         $t0, $zero, $a0
        c.T0 = (uint)((int)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Move(8, 4, c.T0);
    
        // 0x800BEDB0: sll         $v0, $t0, 1
        temp_s0 = c.T0;
        // The next four steps scale the index by 200 (3, then 24, then 25, then 200 times). Index
        // 2 gives a byte offset of 400, so each record is 200 bytes.
        c.V0 = (uint)((uint)c.T0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 1, c.V0, temp_s0);
    
        // 0x800BEDB4: addu        $v0, $v0, $t0
        var temp_v0 = c.V0;
        var temp_t0 = c.T0;
        c.V0 = (uint)(temp_v0 + temp_t0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, temp_v0, temp_t0);
    
        // 0x800BEDB8: sll         $v0, $v0, 3
        temp_v0 = c.V0;
        c.V0 = (uint)((uint)c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0);
    
        // 0x800BEDBC: addu        $v0, $v0, $t0
        var temp_v0_2 = c.V0;
        var temp_t0_2 = c.T0;
        c.V0 = (uint)(temp_v0_2 + temp_t0_2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, temp_v0_2, temp_t0_2);
    
        // 0x800BEDC0: sll         $v0, $v0, 3
        temp_v0_2 = c.V0;
        c.V0 = (uint)((uint)c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, temp_v0_2);
    
        // 0x800BEDC4: lui         $v1, 0x8021
        c.V1 = 2148663296U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    
        // 0x800BEDC8: addiu       $v1, $v1, -0xbc
        var temp_v1 = c.V1;
        // Adding this 64-bit constant and truncating to uint subtracts 188, so V1 ends as
        // 0x8020FF44, the base of the record table.
        c.V1 = (uint)(c.V1 + 18446744073709551428UL);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -188, c.V1, temp_v1);
    
        // 0x800BEDCC: addu        $a2, $v0, $v1
        var temp_v0_3 = c.V0;
        var temp_v1_2 = c.V1;
        // A2 points at the record for this index and stays fixed; every later read of the record
        // is relative to it.
        c.A2 = (uint)(temp_v0_3 + temp_v1_2);
        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 3, c.A2, temp_v0_3, temp_v1_2);
    
        // 0x800BEDD0: lw          $v0, 0x0($a2)
        c.V0 = mem.ReadU32(c.A2 + 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
    
        // 0x800BEDD4: sll         $v1, $v0, 3
        var temp_v0_4 = c.V0;
        c.V1 = (uint)((uint)c.V0 << 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, temp_v0_4);
    
        // 0x800BEDD8: subu        $a1, $v1, $v0
        var temp_v1_3 = c.V1;
        var temp_v0_5 = c.V0;
        // A1 becomes seven times the first record word. It is then divided by 8 with signed
        // rounding toward zero.
        c.A1 = (uint)(temp_v1_3 - temp_v0_5);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, temp_v1_3, temp_v0_5);
    
        // 0x800BEDDC: sw          $v0, 0x125c($gp)
        mem.WriteU32(c.GP + 4700U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4700U, c.V0);
    
        // 0x800BEDE0: bgez        $a1, L_800BEDEC
        if ((int)c.A1 >= 0) {
            // 0x800BEDE8: lui         $a3, 0x1f80
            c.A3 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        } else {
            // 0x800BEDE4: lui         $a3, 0x1f80
            c.A3 = 528482304U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        
            // 0x800BEDEC: addiu       $a1, $a1, 0x7
            var temp_a1 = c.A1;
            // Adding 7 to a negative value before the arithmetic shift makes the division round
            // toward zero, not downward. For a word of -1, A1 is -7, -7 + 7 = 0, and 0 >> 3 = 0,
            // where a plain shift would give -1. For a word of 16, 112 >> 3 = 14.
            c.A1 = (uint)(c.A1 + 7U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 7, c.A1, temp_a1);
        }
    
        // 0x800BEDF0: lh          $v0, 0xc($a2)
        c.V0 = mem.ReadU16(c.A2 + 12U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 + 12U, c.V0);
    
        // 0x800BEDF4: lui         $a0, 0x8021
        c.A0 = 2148794368U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
    
        // 0x800BEDF8: lw          $a0, -0x19f8($a0)
        c.A0 = mem.ReadU32(c.A0 - 6648U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A0 - 6648U, c.A0);
    
        // 0x800BEDFC: sh          $v0, 0x10($a3)
        mem.WriteU16(c.A3 + 16U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A3 + 16U, c.V0);
    
        // 0x800BEE00: lw          $v0, 0x1260($gp)
        c.V0 = mem.ReadU32(c.GP + 4704U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4704U, c.V0);
    
        // 0x800BEE04: lh          $v1, 0xe($a2)
        c.V1 = mem.ReadU16(c.A2 + 14U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 14U, c.V1);
    
        // 0x800BEE08: sll         $v0, $v0, 2
        var temp_v0_6 = c.V0;
        c.V0 = (uint)((uint)c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_6);
    
        // 0x800BEE0C: addu        $v0, $a2, $v0
        var temp_a2 = c.A2;
        // The word at GP+0x1260 is a word index into an array that starts 0xC0 bytes into the
        // record. A value of 3 reads record+0xCC.
        var temp_v0_7 = c.V0;
        c.V0 = (uint)(temp_a2 + temp_v0_7);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 2, c.V0, temp_a2, temp_v0_7);
    
        // 0x800BEE10: sh          $v1, 0x12($a3)
        mem.WriteU16(c.A3 + 18U, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3 + 18U, c.V1);
    
        // 0x800BEE14: lw          $v1, 0xc0($v0)
        c.V1 = mem.ReadU32(c.V0 + 192U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 192U, c.V1);
    
        // 0x800BEE18: sra         $v0, $a1, 3
        var temp_a1_2 = c.A1;
        c.V0 = (uint)((int)c.A1 >> 3);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 3, c.V0, temp_a1_2);
    
        // 0x800BEE1C: sw          $v0, 0x1268($gp)
        mem.WriteU32(c.GP + 4712U, c.V0);
        // GP+0x1268 receives the rounded seven-eighths value and GP+0x125C the raw word. Both are
        // written on every path, before the flag test.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.GP + 4712U, c.V0);
    
        // 0x800BEE20: bnez        $a0, L_800BEEC0
        if (c.A0 == 0U) {
            // 0x800BEE24: sw          $v1, 0x0($a3)
            mem.WriteU32(c.A3 + 0U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);

            // 0x800BEE28: lw          $v0, 0x126c($gp)
            c.V0 = mem.ReadU32(c.GP + 4716U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.GP + 4716U, c.V0);
        
            // 0x800BEE2C: addiu       $a0, $v0, -0x1a0
            var temp_v0_9 = c.V0;
            // Subtracting 416 uses the same wraparound as above. A0 here is the plain position
            // used unless the centred one is chosen.
            c.A0 = (uint)(c.V0 + 18446744073709551200UL);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -416, c.A0, temp_v0_9);
        
            // 0x800BEE30: lui         $v0, 0x8020
            c.V0 = 2148597760U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        
            // 0x800BEE34: lw          $v1, 0x44b0($v0)
            c.V1 = mem.ReadU32(c.V0 + 17584U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 17584U, c.V1);
        
            // 0x800BEE38: li          $v0, 0x1
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // The centred value needs both tests to pass: the word at 0x802044B0 must equal 1, and
            // the index must match the word at 0x8020E6B0. If either fails, the plain position is
            // stored instead.
            bool storedMidpoint = false;
        
            // 0x800BEE3C: bne         $v1, $v0, L_800BEEB8
            if (c.V1 == c.V0) {
                // 0x800BEE40: lui         $v0, 0x8021
                c.V0 = 2148794368U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            
                // 0x800BEE44: lw          $v0, -0x1950($v0)
                c.V0 = mem.ReadU32(c.V0 - 6480U);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 6480U, c.V0);
            
                // 0x800BEE48: bne         $t0, $v0, L_800BEEB8
                if (c.T0 == c.V0) {
                    // 0x800BEE4C: lw          $v1, 0x4($a3)
                    c.V1 = mem.ReadU32(c.A3 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 4U, c.V1);
                
                    // 0x800BEE50: subu        $v0, $a0, $v1
                    var temp_a0 = c.A0;
                    var temp_v1_5 = c.V1;
                    c.V0 = (uint)(temp_a0 - temp_v1_5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, temp_a0, temp_v1_5);
                
                    // 0x800BEE54: sra         $v0, $v0, 1
                    var temp_v0_10 = c.V0;
                    // Arithmetic shift, so an odd or negative difference rounds down. With
                    // scratch+4 = 100 and A0 = 301, the difference 201 halves to 100, giving 200.
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_10);
                
                    // 0x800BEE58: addu        $v1, $v1, $v0
                    var temp_v1_6 = c.V1;
                    var temp_v0_11 = c.V0;
                    c.V1 = (uint)(temp_v1_6 + temp_v0_11);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_11);
                
                    // 0x800BEE5C: sw          $v1, 0x8($a3)
                    mem.WriteU32(c.A3 + 8U, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 + 8U, c.V1);
                    storedMidpoint = true;
                }
            }

            // Scratch+8 is always written exactly once on the zero-flag path.
            if (!storedMidpoint) {
                // 0x800BEEC0: sw          $a0, 0x8($a3)
                mem.WriteU32(c.A3 + 8U, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A3 + 8U, c.A0);
            }
        } else {
            // 0x800BEEC0: sw          $v1, 0x0($a3)
            mem.WriteU32(c.A3 + 0U, c.V1);
            // When the flag is nonzero, scratch+8 instead becomes scratch+4 plus the record's
            // second word, and the 416 offset is not used.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3, c.V1);
        
            // 0x800BEEC4: lw          $v0, 0x4($a3)
            c.V0 = mem.ReadU32(c.A3 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 4U, c.V0);
        
            // 0x800BEEC8: lw          $v1, 0x4($a2)
            c.V1 = mem.ReadU32(c.A2 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4U, c.V1);
        
            // 0x800BEECC: addu        $v0, $v0, $v1
            var temp_v0_8 = c.V0;
            var temp_v1_4 = c.V1;
            c.V0 = (uint)(temp_v0_8 + temp_v1_4);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_8, temp_v1_4);
        
            // 0x800BEED0: sw          $v0, 0x8($a3)
            mem.WriteU32(c.A3 + 8U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 8U, c.V0);
        }
    
        // 0x800BEED8: sw          $zero, 0xc($a3)
        mem.WriteU32(c.A3 + 12U, (uint)((int)0U));
        // Scratch+12 is cleared on every path, after scratch+0 and +8 are written.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A3 + 12U, 0U);
    }

    /// <summary>Thin wrapper; dispatches through <see cref="__HookSlots"/> if the host has registered a replacement, otherwise calls the direct <c>_Orig</c> variant.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][HookSlot(1345)]
    public static void Draw_StopRenderingView__Fi(CpuContext c, IMemory m) {
        var __slot = __HookSlots[1345];
        
        // A registered replacement runs in place of the original; the early return keeps the
        // original from also running.
        if (__slot != null) {
            __slot(c, m);
            return;
        }
        
        Draw_StopRenderingView__Fi_Orig(c, m);
    }
}
