using System.Runtime.CompilerServices;
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Orig: stores a callback in a mainmanager slot and calls it while the slot is active,
    ///       keeping a nesting counter around the call. PGXP: stack spills plus manager slot updates.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_callbackop_Orig(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        // The stack pointer on entry is kept only so PGXP can track the frame adjustment.
        uint last_sp = c.SP;
        leaf: {
            // This is a 40-byte frame. RA is spilled at +36 and S0 at +32. Nothing else in the
            // frame is used.
            c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, last_sp);
            // >>> 04800290          addu a3, a1, zero                          
            c.A3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 5, c.A3);
            // >>> 0x2010F3DD: 3C02801F lui v0, 0x801F
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // >>> 0x2010F3E5: AFB00020 sw s0, 32(sp)
            _m.WriteU32(c.SP + 32, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
            // >>> 0x2010F3E9: 2450FDC4 addiu s0, v0, 0xfdc4
            {
                uint _a = c.V0;
                // Manager base: 0x801F0000 - 572 = 0x801EFDC4. S0 is callee-saved, so it still
                // holds this base after the callback returns.
                c.S0 = c.V0 - 572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -572, c.S0, _a);
            }
            // >>> 0x2010F3ED: srl v1, a0, 24
            {
                uint _v = c.A0;
                // The slot index is the top byte of A0. For example, A0 = 0x05xxxxxx gives index
                // 5.
                c.V1 = c.A0 >> 24;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 24, c.V1, _v);
            }
            // >>> 0x2010F3F1: sll v0, v1, 1
            {
                uint _x = c.V1;
                // These two steps compute index*3; the shift by 4 below turns it into index*48.
                // For index 5: 15, then 240. Each slot is 48 bytes.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _x);
            }
            // >>> 0x2010F3F5: addu v0, v0, v1
            {
                uint _l = c.V0;
                uint _r = c.V1;
                c.V0 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _l, _r);
            }
            // >>> 0x2010F3F9: AFBF0024 sw ra, 36(sp)
            _m.WriteU32(c.SP + 36, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36, c.RA);
            // >>> 0x2010F3FD: 8E030018 lw v1, 24(s0)
            c.V1 = _m.ReadU32(c.S0 + 24);
            // The word at base+24 points to the slot table.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 24, c.V1);
            // >>> 0x2010F401: 00021100 sll v0, v0, 4
            {
                uint _x = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _x);
            }
            // >>> 0x2010F405: addu v1, v1, v0
            {
                uint _l = c.V1;
                uint _r = c.V0;
                // V1 now holds the slot address: table + index*48.
                c.V1 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _l, _r);
            }
            // >>> 0x2010F409: lw v0, 8(v1)
            c.V0 = _m.ReadU32(c.V1 + 8);
            // A nonzero word at slot+8 marks the slot active. The same word is passed to the
            // callback in A1.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 8, c.V0);
            // >>> 0x2010F40D: 10400012 beqz v0, 0x2010f459
            if (c.V0 == 0u) {
                // >>> 0x2010F411: sw a3, 40(v1)
                _m.WriteU32(c.V1 + 40, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 40, c.A3);
            } 
            else {
                // >>> 0x2010F415: sw a3, 40(v1)
                _m.WriteU32(c.V1 + 40, c.A3);
                // The callback is written to slot+40 on both paths, so an inactive slot still
                // keeps it.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V1 + 40, c.A3);
                // >>> 0x2010F419: 8E020010 lw v0, 16(s0)
                c.V0 = _m.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                // >>> 0x2010F41D: 24420001 addiu v0, v0, 1
                {
                    // The counter at base+16 rises around the call and falls afterwards. It stays
                    // raised for as long as a callback is running, including nested ones.
                    uint _a = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _a);
                }
                // >>> 0x2010F421: AE020010 sw v0, 16(s0)
                _m.WriteU32(c.S0 + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
                // >>> 0x2010F425: 8C650008 lw a1, 8(v1)
                c.A1 = _m.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V1 + 8, c.A1);
                // >>> 0x2010F429: 8C660014 lw a2, 20(v1)
                c.A2 = _m.ReadU32(c.V1 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1 + 20, c.A2);
                // >>> 0x2010F42D: jalr a3
                c.RA = 2148452360u;
                // The callback receives A0 unchanged, A1 from slot+8 and A2 from slot+20. The
                // counter is reread afterwards because the callee may clobber V0 or change the
                // counter.
                Dispatcher.Call(c, m, c.A3);
                // >>> 0x2010F431: 8E020010 lw v0, 16(s0)
                c.V0 = _m.ReadU32(c.S0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16, c.V0);
                // >>> 0x2010F435: 2442FFFF addiu v0, v0, 0xffff
                {
                    uint _a = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _a);
                }
                // >>> 0x2010F439: AE020010 sw v0, 16(s0)
                _m.WriteU32(c.S0 + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16, c.V0);
            }
            // >>> 0x2010F43D: 8FBF0024 lw ra, 36(sp)
            c.RA = _m.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            // >>> 0x2010F441: 8FB00020 lw s0, 32(sp)
            c.S0 = _m.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
            // >>> 0x2010F445: 03E00008 jr ra
            {
                uint _p = c.SP;
                // The stack adjustment sits in the delay slot of jr ra, so it has to take effect
                // before the return.
                c.SP = c.SP + 40;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _p);
            }
            // >>> 0x2010F449: 27BD0028 addiu sp, sp, 0x28
            return;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1906)]
    public static void FILE_priorityop(CpuContext c, IMemory m)
    {
        // If a hook is registered in slot 1906, it replaces the routine entirely and the original
        // is not run.
        var hook = __HookSlots[1906];
        if (hook is not null) { hook(c, m); return; }
        FILE_priorityop_Orig(c, m);
    }

        /// <summary>
    /// Orig: sets a mainmanager slot's priority and re-links the slot into the
    ///       priority-ordered list with interrupts masked. PGXP tracks stack spills and list loads and stores.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FILE_priorityop_Orig(CpuContext c, IMemory m)
    {
        PSMemory _m = (PSMemory)m;
        uint last_sp = c.SP;
        leaf: {
            // This is a 16-byte frame with no spills. RA is not saved because the routine makes no
            // calls.
            c.SP = c.SP - 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -16, c.SP, last_sp);
            // >>> 0x2010F47C: 3C02801F lui v0, 0x801F
            c.V0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // >>> 0x2010F484: 2447FDC4 addiu a3, v0, 0xfdc4
            {
                uint _a = c.V0;
                // Manager base is 0x801EFDC4, the same as in the callback routine.
                c.A3 = c.V0 - 572;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, -572, c.A3, _a);
            }
            // >>> 0x2010F488: srl v1, a0, 24
            {
                uint _v = c.A0;
                c.V1 = c.A0 >> 24;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 4, 24, c.V1, _v);
            }
            // >>> 0x2010F48C: sll v0, v1, 1
            {
                uint _x = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _x);
            }
            // >>> 0x2010F490: addu v0, v0, v1
            {
                uint _l = c.V0;
                uint _r = c.V1;
                c.V0 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _l, _r);
            }
            // >>> 0x2010F494: 8CE30018 lw v1, 24(a3)
            c.V1 = _m.ReadU32(c.A3 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 24, c.V1);
            // >>> 0x2010F498: 00021100 sll v0, v0, 4
            {
                uint _x = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _x);
            }
            // >>> 0x2010F4A4: addu a2, v1, v0
            {
                uint _l = c.V1;
                uint _r = c.V0;
                // A2 is the slot address: table at base+24, plus (A0>>24)*48.
                c.A2 = _l + _r;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 3, 2, c.A2, _l, _r);
            }
            // >>> 0x2010F4A8: mfc0 t1, c0_sr
            {
                // T1 keeps the caller's SR. The single exit path writes it back, so a caller that
                // already had interrupts off keeps them off.
                c.T1 = c.SR;
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            }
            // >>> li at, 0xfffffbfe
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            // >>> 0x2010F4C4: and t0, t1, at
            {
                // 0xFFFFFBFE clears only bits 0 and 10. That drops the current interrupt enable
                // and the IP2 mask for the duration of the list update.
                uint _l = c.T1;
                uint _r = c.At;
                c.T0 = _l & _r;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 9, 1, c.T0, _l, _r);
            }
            // >>> 0x2010F4CC: mtc0 t0, c0_sr
            c.SR = c.T0;
            // >>> 0x2010F4D4: lw v1, 16(a2)
            c.V1 = _m.ReadU32(c.A2 + 16);
            // The old priority stays in V1. The new one is written before the relink, so the
            // insertion scan reads it back from slot+16.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 16, c.V1);
            // >>> 0x2010F4D8: sw a1, 16(a2)
            _m.WriteU32(c.A2 + 16, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2 + 16, c.A1);
            // >>> 0x2010F4DC: 8CE2000C lw v0, 12(a3)
            c.V0 = _m.ReadU32(c.A3 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 12, c.V0);
            // >>> 0x2010F4E0: slti v0, v0, 2
            {
                uint _a = c.V0;
                c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 2, c.V0, _a);
            }
            // >>> 0x2010F4E4: 10400030 beqz v0, 0x2010f5a8
            if (c.V0 != 0u) {
                // >>> 0x2010F4E8: 8CE20014 lw v0, 20(a3)
                c.V0 = _m.ReadU32(c.A3 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 20, c.V0);
                // >>> 0x2010F4EC: bne a2, v0, 0x2010f500
                if (c.A2 != c.V0) {
                    // >>> 0x2010F4F0: lw v0, 8(a2)
                    c.V0 = _m.ReadU32(c.A2 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 8, c.V0);
                    // >>> 0x2010F4F4: 14400002 bnez v0, 0x2010f500
                    if (c.V0 == 0u && c.V1 != c.A1) {
                        // >>> 0x2010F4F8: 8CE20020 lw v0, 32(a3)
                        c.V0 = _m.ReadU32(c.A3 + 32);
                        // The list head lives at base+32, and each node's next pointer is at +44.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 + 32, c.V0);
                        // >>> 0x2010F4FC: 10400040 beqz v0, 0x2010f600
                        if (c.V0 == 0u) {
                            // >>> 0x2010F500: addu a0, zero, zero
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        } 
                        else {
                            // >>> 0x2010F504: addu a0, zero, zero
                            c.A0 = 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                            // This loop finds the node whose next pointer is A2. A0 trails one
                            // node behind; 0 means A2 is the head.
                            do {
                                Poll(c, m);
                                // >>> 0x2010F510: beq v0, a2, 0x2010f530
                                if (c.V0 == c.A2) break;
                                // >>> 0x2010F518: addu a0, v0, zero
                                {
                                    c.A0 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                                }
                                // >>> 0x2010F51C: lw v0, 44(a0)
                                c.V0 = _m.ReadU32(c.A0 + 44);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 44, c.V0);
                            // >>> 0x2010F520: 5440FFFA bnel v0, zero, 0x2010f50c
                            } while (c.V0 != 0u);
                        }
                        // >>> 0x2010F528: 10800004 beqz a0, 0x2010f53c
                        if (c.A0 == 0u) {
                            // >>> 0x2010F530: lui v0, 0x801F
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // >>> lw v1, 44(a2)
                            c.V1 = _m.ReadU32(c.A2 + 44);
                            // 0x801F0000 - 540 = 0x801EFDE4, which is base+32. This write replaces
                            // the head with A2's successor.
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 44, c.V1);
                            // >>> sw v1, -540(v0)
                            _m.WriteU32(c.V0 - 540, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 540, c.V1);
                        } 
                        else {
                            // >>> 0x2010F534: 3C02801F lui v0, 0x801F
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // >>> 0x2010F538: lw v0, 44(a2)
                            c.V0 = _m.ReadU32(c.A2 + 44);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 44, c.V0);
                            // >>> sw v0, 44(a0)
                            _m.WriteU32(c.A0 + 44, c.V0);
                            // A2 is unlinked by pointing its predecessor past it.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 44, c.V0);
                        }
                        // >>> 0x2010F53C: lui v0, 0x801F
                        c.V0 = 2148794368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // >>> 0x2010F540: lw v0, -540(v0)
                        c.V0 = _m.ReadU32(c.V0 - 540);
                        // The head is reread because the unlink may have just changed it.
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 - 540, c.V0);
                        // >>> 0x2010F544: addu a0, zero, zero
                        c.A0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        // >>> 0x2010F548: bnez v0, 0x2010f568
                        if (c.V0 == 0u) {
                            // >>> 0x2010F54C: sw v0, 44(a2)
                            _m.WriteU32(c.A2 + 44, c.V0);
                            // The list is empty, so A2 becomes its only node with next = 0. A0
                            // stays 0, so the head is set to A2 below.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 44, c.V0);
                        } 
                        else {
                            // >>> 0x2010F568: sw v0, 44(a2)
                            _m.WriteU32(c.A2 + 44, c.V0);
                            // During the scan, A2's own next field serves as the cursor. When the
                            // scan ends, it already points at the node A2 must precede.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 44, c.V0);
                            // >>> 0x2010F56C: lw a1, 16(a2)
                            c.A1 = _m.ReadU32(c.A2 + 16);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 16, c.A1);
                            do {
                                Poll(c, m);
                                // >>> 0x2010F574: lw v1, 44(a2)
                                c.V1 = _m.ReadU32(c.A2 + 44);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 44, c.V1);
                                // >>> 0x2010F578: lw v0, 16(v1)
                                c.V0 = _m.ReadU32(c.V1 + 16);
                                // The comparison is signed and stops only at a strictly higher
                                // priority, so the list stays in ascending order. Ties are placed
                                // after existing equal entries. For example, with 1,3,5 and a new
                                // 3, the scan passes the old 3 and inserts before the 5.
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 16, c.V0);
                                // >>> 0x2010F57C: 00A2102A slt v0, a1, v0
                                { uint _l = c.A1; uint _r = c.V0; c.V0 = (int)_l < (int)_r ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _l, _r); }
                                // >>> 0x2010F580: 14400011 bnez v0, 0x2010f5c8
                                if (c.V0 != 0u) break;
                                // >>> 0x2010F584: addu a0, v1, zero
                                {
                                    // A0 becomes the last node whose priority is not above the new
                                    // one.
                                    c.A0 = c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                                }
                                // >>> 0x2010F58C: lw v0, 44(v1)
                                c.V0 = _m.ReadU32(c.V1 + 44);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 44, c.V0);
                                // >>> sw v0, 44(a2)
                                _m.WriteU32(c.A2 + 44, c.V0);
                                // If the cursor runs off the end, A2's next becomes 0 and A2 is
                                // appended after A0.
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 44, c.V0);
                                // >>> 0x2010F5B0: 5440FFF1 bnel v0, zero, 0x2010f578
                            } while (c.V0 != 0u);
                        }
                        // >>> 0x2010F600: beqz a0, 0x2010f620
                        if (c.A0 == 0u) {
                            // >>> lui v0, 0x801F
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // >>> sw a2, -540(v0)
                            _m.WriteU32(c.V0 - 540, c.A2);
                            // No predecessor was found, so A2 becomes the new head at base+32.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 540, c.A2);
                        } 
                        else {
                            // >>> lui v0, 0x801F
                            c.V0 = 2148794368u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // >>> sw a2, 44(a0)
                            _m.WriteU32(c.A0 + 44, c.A2);
                            // Otherwise A2 is linked after the predecessor found by the scan.
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 44, c.A2);
                        }
                    }
                }
            }
            // >>> 0x2010F5A8: mtc0 t1, c0_sr
            c.SR = c.T1;
            // >>> 0x2010F60C: 27BD0010 addiu sp, sp, 0x10
            {
                uint _p = c.SP;
                // With interrupts already restored, only the frame is popped before returning.
                c.SP = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 16, c.SP, _p);
            }
            // >>> 0x2010F610: 03E00008 jr ra
            return;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [HookSlot(1907)]
    public static void FILE_cancelop(CpuContext c, IMemory m)
    {
        // If a hook is registered in slot 1907, it runs instead of the original, which is then
        // skipped.
        var hook = __HookSlots[1907];
        if (hook is not null) { hook(c, m); return; }
        FILE_cancelop_Orig(c, m);
    }
}
