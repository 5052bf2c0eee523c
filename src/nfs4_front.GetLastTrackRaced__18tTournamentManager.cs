/*
 * Reads and copies fields of a tournament-manager object kept in emulated PlayStation memory; each
 * method takes its object pointer in A0 and returns any result in V0 of the shared CpuContext.
 * GetLastTrackRaced and GetNumCompetitors walk the same chain of tables, all under the base
 * pointer at A0+0x18. The first table has 12-byte records chosen by the word at A0+4, and a byte
 * of that record plus the word at A0+8 then chooses an 84-byte record. SaveTournament and
 * LoadTournament move one word and a 64-byte block in opposite directions between the object and a
 * save record passed in A1. Each public entry first defers to a replaceable hook slot and
 * otherwise runs its _Orig body, and each arithmetic step is mirrored into PGXP tracking when that
 * is enabled.
 */
using System;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static unsafe partial class nfs4_front {
    /// <summary>
    /// Function GetLastTrackRaced__18tTournamentManager (0x00214AF0) 
    /// Calls: none
    /// </summary>
    [HookSlot(538)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetLastTrackRaced__18tTournamentManager(CpuContext c, IMemory m) {
        // Slot 538 is this method's entry in __HookSlots; an installed hook replaces the body
        // entirely, so the _Orig method runs only if the hook calls it itself.
        Action<CpuContext, IMemory>? hook = __HookSlots[538];
        if (hook != null) {
            hook(c, m);
            return;
        }
        GetLastTrackRaced__18tTournamentManager_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetLastTrackRaced__18tTournamentManager_Orig(CpuContext c, IMemory m) {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        PSMemory mem = (PSMemory)m;
        
        // 0x00214AF4: lw          $v1, 4($a0)
        c.V1 = mem.ReadU32(c.A0 + 4);
        // PGXP calls repeat each step using MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 5 = A1,
        // 6 = A2, 7 = A3), so the tracker follows the same data flow as the integer result.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
        
        // 0x00214AF8: lw          $a1, 0x18($a0)
        c.A1 = mem.ReadU32(c.A0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 24, c.A1);
        // These shift-and-add steps compute V1*12 (V1<<1 gives 2x, adding V1 gives 3x, <<2 gives
        // 12x) and add the table base from A0+0x18; for an index of 2 the record starts at
        // base+24, and its byte at offset 2 is read next.
        uint _tmp1 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp1);
        uint _tmp2 = c.V0;
        uint _tmp3 = c.V1;
        c.V0 = _tmp2 + _tmp3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp2, _tmp3);
        uint _tmp4 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp4);
        uint _tmp5 = c.A1;
        uint _tmp6 = c.V0;
        c.V0 = _tmp5 + _tmp6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _tmp5, _tmp6);
        
        // 0x00214B04: lbu         $v1, 2($v0)
        c.V1 = mem.ReadU8(c.V0 + 2);
        // The loaded byte carries no PGXP data, so V1's tracked state is cleared rather than
        // recorded.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        
        // 0x00214B08: lw          $v0, 8($a0)
        c.V0 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
        // The byte plus the word at A0+8 forms a second index, which the chain of shifts and adds
        // multiplies by 84 (5x, 20x, 21x, 84x); an index of 3 therefore lands 252 bytes past the
        // same base still held in A1.
        uint _tmp7 = c.V1;
        uint _tmp8 = c.V0;
        c.V1 = _tmp7 + _tmp8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp7, _tmp8);
        uint _tmp9 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _tmp9);
        uint _tmp10 = c.V0;
        uint _tmp11 = c.V1;
        c.V0 = _tmp10 + _tmp11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp10, _tmp11);
        uint _tmp23 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp23);
        uint _tmp12 = c.V0;
        uint _tmp13 = c.V1;
        c.V0 = _tmp12 + _tmp13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp12, _tmp13);
        uint _tmp14 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp14);
        uint _tmp15 = c.V0;
        uint _tmp16 = c.A1;
        c.V0 = _tmp15 + _tmp16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _tmp15, _tmp16);
        
        // Offset 0x26 of the 84-byte record supplies the third index, to which the word at A0+12
        // is added.
        c.V1 = mem.ReadU8(c.V0 + 0x26);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        
        c.V0 = mem.ReadU32(c.A0 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 12, c.V0);
        uint _tmp24 = c.V1;
        uint _tmp25 = c.V0;
        c.V1 = _tmp24 + _tmp25;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp24, _tmp25);
        
        // One is subtracted before scaling, so the sum is one-based: a sum of 1 selects the first
        // 40-byte record. A sum of 0 wraps V1 to 0xFFFFFFFF, and the multiply then moves the
        // address 40 bytes below base+0x1524.
        uint _tmp26 = c.V1;
        c.V1 = c.V1 - 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0xFFFF), c.V1, _tmp26);
        // V1*40 is built as ((V1<<2) + V1)<<3; for a one-based sum of 3 the record offset is 80.
        uint _tmp17 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _tmp17);
        uint _tmp18 = c.V0;
        uint _tmp19 = c.V1;
        c.V0 = _tmp18 + _tmp19;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp18, _tmp19);
        uint _tmp20 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, _tmp20);
        // A1 itself is advanced to base + 40*(sum-1), and the byte 0x1524 past it is then loaded
        // signed, so V0 returns -128..127 and a stored 0xFF reads back as -1.
        uint _tmp21 = c.A1;
        uint _tmp22 = c.V0;
        c.A1 = _tmp21 + _tmp22;
        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _tmp21, _tmp22);
        
        // 0x00214B28: lb          $v0, 0x1524($a1)
        c.V0 = (uint)(sbyte)mem.ReadU8(c.A1 + 0x1524);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }

    /// <summary>
    /// Function SaveTournament__18tTournamentManagerR15tSaveTournament (0x00214C10) 
    /// Calls: none
    /// </summary>
    [HookSlot(539)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SaveTournament__18tTournamentManagerR15tSaveTournament(CpuContext c, IMemory m) {
        // Same hook-or-original dispatch as above, using slot 539.
        Action<CpuContext, IMemory>? hook = __HookSlots[539];
        if (hook != null) {
            hook(c, m);
            return;
        }
        SaveTournament__18tTournamentManagerR15tSaveTournament_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void SaveTournament__18tTournamentManagerR15tSaveTournament_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        
        // 0x00214C14: addu        $a3, $a0, $zero
        c.A3 = c.A0;
        // A3 keeps the object pointer because A0 is reused, first as the loop index and then as
        // the destination address.
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        
        // 0x00214C18: lw          $v0, 0x14($a3)
        c.V0 = mem.ReadU32(c.A3 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 20, c.V0);
        
        // 0x00214C1C: addu        $a2, $zero, $zero
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        
        // 0x00214C24: sw          $v0, 0($a1)
        mem.WriteU32(c.A1 + 0, c.V0);
        // The word at object+0x14 goes to offset 0 of the save record before any byte is copied;
        // A2 is the loop counter and starts at 0.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1, c.V0);
        
        // Copies 64 bytes from object+0x1F0 to save+0x68. Each pass reads byte i and then tests
        // i+1 < 64. For i = 0..62 the store happens inside the loop; at i = 63 the loop breaks and
        // the store after it writes the last byte, so each index is stored exactly once.
        do {
            // Interrupts are polled once per pass so that pending emulated interrupts can be
            // serviced during the copy.
            Interrupts.Poll(c, mem);
            uint _tmp1 = c.A2;
            // Shifting left and then arithmetically right by 16 sign-extends the counter's low 16
            // bits; since the counter stays below 64, the index equals the counter.
            c.A0 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 16, c.A0, _tmp1);
            
            // 0x00214C28: addiu       $v1, $a2, 0x1
            uint _tmp2 = c.A2;
            c.V1 = c.A2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)0x1), c.V1, _tmp2 + unchecked((uint)(0)));
            
            // 0x00214C2C: addu        $a2, $v1, $zero
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            uint _tmp3 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _tmp3);
            uint _tmp4 = c.A3;
            uint _tmp5 = c.A0;
            c.V0 = _tmp4 + _tmp5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 4, c.V0, _tmp4, _tmp5);
            
            uint _tmp6 = c.A1;
            uint _tmp7 = c.A0;
            c.A0 = _tmp6 + _tmp7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 5, 4, c.A0, _tmp6, _tmp7);
            uint _tmp8 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _tmp8);
            uint _tmp9 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _tmp9);
            
            // 0x00214C38: lbu         $v0, 0x1F0($v0)
            c.V0 = mem.ReadU8(c.V0 + 0x1F0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            // 0x00214C3C: slti        $v1, $v1, 0x40
            uint _tmp10 = c.V1;
            // The test uses the next index rather than the current one, so it fails at i = 63,
            // after that byte has already been read into V0.
            c.V1 = ((int)c.V1 < 0x40) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, unchecked((short)0x40), c.V1, _tmp10);
            
            // 0x00214C40: beq         $v1, $zero, L_00214C58
            if ((int)c.V1 == 0)
                break;;
            
            // 0x00214C48: sb          $v0, 0x68($a0)
            mem.WriteU8(c.A0 + 0x68, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x68, c.V0);
        } while (true);
        
        // 0x00214C50: sb          $v0, 0x68($a0)
        mem.WriteU8(c.A0 + 0x68, (byte)c.V0);
        // V0 is left holding the last copied byte; the method sets no other return value.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x68, c.V0);
    }

    /// <summary>
    /// Function LoadTournament__18tTournamentManagerR15tSaveTournament (0x00214D10) 
    /// Calls: none
    /// </summary>
    [HookSlot(540)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void LoadTournament__18tTournamentManagerR15tSaveTournament(CpuContext c, IMemory m) {
        // Same hook-or-original dispatch, using slot 540.
        Action<CpuContext, IMemory>? hook = __HookSlots[540];
        if (hook != null) {
            hook(c, m);
            return;
        }
        LoadTournament__18tTournamentManagerR15tSaveTournament_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void LoadTournament__18tTournamentManagerR15tSaveTournament_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        
        // 0x00214D14: addu        $a3, $a0, $zero
        c.A3 = c.A0;
        // As in SaveTournament, A3 holds the object and A1 the save record, but data flows from
        // the record into the object.
        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);
        
        // 0x00214D18: lw          $v0, 0($a1)
        c.V0 = mem.ReadU32(c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
        
        // 0x00214D1C: addu        $a2, $zero, $zero
        c.A2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        
        // 0x00214D20: sw          $v0, 0x14($a0)
        mem.WriteU32(c.A3 + 20, c.V0);
        // The save record's first word is restored to object+0x14 before the byte loop starts.
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 + 20, c.V0);
        
        // Copies 64 bytes from save+0x68 to object+0x1F0 using the same compare-next-index loop;
        // the store after the break covers index 63.
        do {
            Interrupts.Poll(c, mem);
            uint _tmp1 = c.A2;
            c.A0 = c.A2 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 16, c.A0, _tmp1);
            
            // 0x00214D28: addiu       $v1, $a2, 0x1
            uint _tmp2 = c.A2;
            c.V1 = c.A2 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, unchecked((short)0x1), c.V1, _tmp2 + unchecked((uint)(0)));
            c.A2 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
            uint _tmp4 = c.A0;
            c.A0 = (uint)((int)c.A0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, _tmp4);
            uint _tmp5 = c.A1;
            uint _tmp6 = c.A0;
            // Here V0 is the source in the save record and A0 the destination in the object, the
            // reverse of SaveTournament's pairing.
            c.V0 = _tmp5 + _tmp6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 4, c.V0, _tmp5, _tmp6);
            uint _tmp7 = c.A3;
            uint _tmp8 = c.A0;
            c.A0 = _tmp7 + _tmp8;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, _tmp7, _tmp8);
            uint _tmp3 = c.V1;
            c.V1 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, _tmp3);
            uint _tmp9 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, _tmp9);
            
            // 0x00214D3C: lbu         $v0, 0x68($v0)
            c.V0 = mem.ReadU8(c.V0 + 0x68);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            
            // 0x00214D40: slti        $v1, $v1, 0x40
            uint _tmp10 = c.V1;
            c.V1 = ((int)c.V1 < 0x40) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, unchecked((short)0x40), c.V1, _tmp10);
            
            // 0x00214D44: beq         $v1, $zero, L_00214D5C
            if ((int)c.V1 == 0)
                break;;
            
            // 0x00214D4C: sb          $v0, 0x1F0($a0)
            mem.WriteU8(c.A0 + 0x1F0, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x1F0, c.V0);
        } while (true);
        
        // 0x00214D54: sb          $v0, 0x1F0($a0)
        mem.WriteU8(c.A0 + 0x1F0, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x1F0, c.V0);
    }

    /// <summary>
    /// Function GetNumCompetitors__18tTournamentManager (0x00214E80) 
    /// Calls: none
    /// </summary>
    [HookSlot(541)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetNumCompetitors__18tTournamentManager(CpuContext c, IMemory m) {
        // Same hook-or-original dispatch, using slot 541.
        Action<CpuContext, IMemory>? hook = __HookSlots[541];
        if (hook != null) {
            hook(c, m);
            return;
        }
        GetNumCompetitors__18tTournamentManager_Orig(c, m);
    }

    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void GetNumCompetitors__18tTournamentManager_Orig(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        
        // 0x00214E84: lw          $v1, 4($a0)
        c.V1 = mem.ReadU32(c.A0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 4, c.V1);
        
        // 0x00214E88: lw          $a1, 0x18($a0)
        c.A1 = mem.ReadU32(c.A0 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A0 + 24, c.A1);
        // These are the same first two lookups as in GetLastTrackRaced: 12*[A0+4] into the base at
        // A0+0x18, then 84 times the sum of the byte at offset 2 and [A0+8].
        uint _tmp1 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _tmp1);
        uint _tmp2 = c.V0;
        uint _tmp3 = c.V1;
        c.V0 = _tmp2 + _tmp3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp2, _tmp3);
        uint _tmp4 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp4);
        uint _tmp5 = c.A1;
        uint _tmp6 = c.V0;
        c.V0 = _tmp5 + _tmp6;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 5, 2, c.V0, _tmp5, _tmp6);
        
        // 0x00214E90: lbu         $v1, 2($v0)
        c.V1 = mem.ReadU8(c.V0 + 2);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        
        // 0x00214E94: lw          $v0, 8($a0)
        c.V0 = mem.ReadU32(c.A0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 8, c.V0);
        uint _tmp7 = c.V1;
        uint _tmp8 = c.V0;
        c.V1 = _tmp7 + _tmp8;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _tmp7, _tmp8);
        uint _tmp9 = c.V1;
        c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, _tmp9);
        uint _tmp10 = c.V0;
        uint _tmp11 = c.V1;
        c.V0 = _tmp10 + _tmp11;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp10, _tmp11);
        uint _tmp17 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp17);
        uint _tmp12 = c.V0;
        uint _tmp13 = c.V1;
        c.V0 = _tmp12 + _tmp13;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp12, _tmp13);
        uint _tmp14 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, _tmp14);
        // The count is the unsigned byte at offset 0x2A of the selected 84-byte record. It is
        // returned zero-extended in V0, so it ranges from 0 to 255.
        uint _tmp15 = c.V0;
        uint _tmp16 = c.A1;
        c.V0 = _tmp15 + _tmp16;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _tmp15, _tmp16);
        
        // 0x00214E98: lbu         $v0, 0x2A($v0)
        c.V0 = mem.ReadU8(c.V0 + 0x2A);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    }

    /// <summary>
    /// Function UpdateCarLineup__18tTournamentManager (0x00219100) 
    /// </summary>
    [HookSlot(542)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void UpdateCarLineup__18tTournamentManager(CpuContext c, IMemory m) {
        // Slot 542 follows the same rule: an installed hook runs instead of
        // UpdateCarLineup__18tTournamentManager_Orig.
        Action<CpuContext, IMemory>? hook = __HookSlots[542];
        if (hook != null) {
            hook(c, m);
            return;
        }
        UpdateCarLineup__18tTournamentManager_Orig(c, m);
    }
}
