/*
 * Claims a record in a 60-slot table of 68-byte records, fills it from the arguments, runs
 * kind-specific wind setup on it and registers it with Sfx_Add. The table's base pointer is the
 * word at GP+3824 and its fill count the word at GP+3828. While the count is below 60 the next
 * unused slot is taken; once it reaches 60, the slot whose byte at offset 3 is smallest is reused.
 * The record address is returned in V0, and RA and S0 are restored from the 40-byte frame.
 * Souffle_DoSouffle__Fv runs a registered hook or falls back to its _Orig body, and register and
 * memory steps are mirrored to PgxpCpu whenever CPU tracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;

namespace Recompiled {
    public static unsafe partial class nfs4_nfs4 {

        /// <summary>
        /// Takes a coordinate pointer in A0, a kind in A1, an optional position pointer in A2 and a
        /// value in A3, plus two stacked word arguments, and returns the claimed record in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Souffle_Add__FP8coorddefiT0iii_Orig(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            uint oldSp = c.SP;
            // Reserves a 40-byte frame; RA is saved at SP+36 and S0 at SP+32 so both can be
            // restored before the frame is released at the end.
            c.SP = unchecked(c.SP - 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-40, c.SP,oldSp);
            // T3 holds the chosen slot index; it stays 0 on the full-table path unless a later
            // slot beats slot 0.
            c.T3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(11,0, c.T3);
            c.V1 = mem.ReadU32(unchecked(c.GP + 3828u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.GP + 3828u), c.V1);
            c.V0 = 60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32(unchecked(c.SP + 36u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked(c.SP + 36u), c.RA);
            // A count of 60 means every slot has been handed out, so an existing record must be
            // reused.
            if (c.V1 != c.V0) {
                mem.WriteU32(unchecked(c.SP + 32u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 32u), c.S0);
                c.T3 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(11,3, c.T3);
                uint usedCount = c.T3;
                c.V0 = unchecked(c.T3 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2,11,1, c.V0,usedCount);
                // The count is bumped before the slot is filled, so slot N is claimed while the
                // count goes from N to N+1.
                mem.WriteU32(unchecked(c.GP + 3828u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.GP + 3828u), c.V0);
                uint freeIndex = c.T3;
                c.V0 = unchecked(c.T3 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,11,4, c.V0,freeIndex);
            } else {
                mem.WriteU32(unchecked(c.SP + 32u), c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked(c.SP + 32u), c.S0);
                // Slot 0's byte at offset 3 seeds the running minimum, so the scan begins at slot
                // 1 with T1 already at base + 68.
                c.T0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
                c.V0 = mem.ReadU32(unchecked(c.GP + 3824u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.GP + 3824u), c.V0);
                c.T4 = 60u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(12, c.T4);
                uint tableBase = c.V0;
                c.T1 = unchecked(c.V0 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9,2,68, c.T1,tableBase);
                c.T2 = mem.ReadU8(unchecked(c.V0 + 3u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                while (true) {
                    // Polls interrupts on each pass so pending interrupts are serviced during the
                    // scan.
                    Interrupts.Poll(c, m);
                    c.V1 = mem.ReadU8(unchecked(c.T1 + 3u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint entryValue = c.V1;
                    uint minValue = c.T2;
                    // The comparison is strict, so on a tie the earlier slot keeps the win; e.g.
                    // bytes 5, 2, 2 at slots 0, 1, 2 pick slot 1.
                    c.V0 =  (((int)entryValue) < ((int)minValue)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2,3,10, c.V0,entryValue,minValue);
                    if (c.V0 != 0) {
                        c.T3 = c.T0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(11,8, c.T3);
                        c.T2 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(10,3, c.T2);
                    }
                    uint prevIndex = c.T0;
                    c.T0 = unchecked(c.T0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(8,8,1, c.T0,prevIndex);
                    uint nextIndex = c.T0;
                    uint limit = c.T4;
                    // The loop ends once T0 reaches 60, so slots 1 through 59 are each checked
                    // exactly once.
                    c.V0 =  (((int)nextIndex) < ((int)limit)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2,8,12, c.V0,nextIndex,limit);
                    if (c.V0 == 0) {
                        break;
                    }
                    uint prevEntry = c.T1;
                    c.T1 = unchecked(c.T1 + 68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9,9,68, c.T1,prevEntry);
                }
                uint lastEntry = c.T1;
                c.T1 = unchecked(c.T1 + 68u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(9,9,68, c.T1,lastEntry);
                uint bestIndex = c.T3;
                c.V0 = unchecked(c.T3 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,11,4, c.V0,bestIndex);
            }
            uint scaledIndex = c.V0;
            uint index = c.T3;
            // Computes index * 68 in two steps: (index << 4) + index gives 17 * index, and the
            // shift by 2 below multiplies by 4. For index 5: 80 + 5 = 85, then 85 * 4 = 340.
            c.V0 = unchecked(scaledIndex + index);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,11, c.V0,scaledIndex,index);
            c.V1 = mem.ReadU32(unchecked(c.GP + 3824u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked(c.GP + 3824u), c.V1);
            uint entryOffset = c.V0;
            c.V0 = unchecked(c.V0 << 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2, c.V0,entryOffset);
            uint tableStart = c.V1;
            uint offset = c.V0;
            // S0 now holds the record's address and keeps it across the calls below, which is why
            // the caller's S0 was saved first.
            c.S0 = unchecked(tableStart + offset);
            if (Pgxp.CpuTracking) PgxpCpu.Add(16,3,2, c.S0,tableStart,offset);
            // Copies three words from the coordinate pointer into the record at offsets 12, 16 and
            // 20.
            c.T5 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.A0, c.T5);
            c.T6 = mem.ReadU32(unchecked(c.A0 + 4u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(14, unchecked(c.A0 + 4u), c.T6);
            c.T7 = mem.ReadU32(unchecked(c.A0 + 8u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(15, unchecked(c.A0 + 8u), c.T7);
            mem.WriteU32(unchecked(c.S0 + 12u), c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(13, unchecked(c.S0 + 12u), c.T5);
            mem.WriteU32(unchecked(c.S0 + 16u), c.T6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(14, unchecked(c.S0 + 16u), c.T6);
            mem.WriteU32(unchecked(c.S0 + 20u), c.T7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(15, unchecked(c.S0 + 20u), c.T7);
            // Offset 3 is cleared to 0, offset 0 gets the low byte of the kind in A1 and offset 1
            // the slot index, so a fresh record starts at the lowest value the full-table scan
            // looks for.
            mem.WriteU8(unchecked(c.S0 + 3u), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 3u), 0);
            mem.WriteU8(c.S0, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.A1);
            mem.WriteU8(unchecked(c.S0 + 1u), (byte)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 1u), c.T3);
            // With the 40-byte frame in place, SP+56 and SP+60 are the caller's SP+16 and SP+20,
            // where the fifth and sixth word arguments sit; they are stored at record offsets 60
            // and 64.
            c.V0 = mem.ReadU32(unchecked(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 56u), c.V0);
            mem.WriteU32(unchecked(c.S0 + 60u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 60u), c.V0);
            c.V0 = mem.ReadU32(unchecked(c.SP + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.SP + 60u), c.V0);
            uint frameSp;
            // A non-zero A2 is used as the position pointer below.
            if (c.A2 != 0) {
                mem.WriteU32(unchecked(c.S0 + 64u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 64u), c.V0);
            } else {
                mem.WriteU32(unchecked(c.S0 + 64u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 64u), c.V0);
                frameSp = c.SP;
                // When A2 is zero it is pointed at a zeroed three-word local at SP+16, so the
                // position-scaling step reads zeros instead of dereferencing a null pointer.
                c.A2 = unchecked(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,29,16, c.A2,frameSp);
                mem.WriteU32(unchecked(c.SP + 16u), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 16u), 0);
                mem.WriteU32(unchecked(c.SP + 20u), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 20u), 0);
                mem.WriteU32(unchecked(c.SP + 24u), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked(c.SP + 24u), 0);
            }
            // The kind in A1 picks the route with signed comparisons. Kinds 1, 2, 3 and 6 take the
            // gust route; 4, 8, 10 and 12 take the delay route; 7, 9, 11, 13, 14 and 257 take the
            // wind route. Every other value, including zero and negatives, skips both wind
            // routines.
            const int RouteGust = 1;
            const int RouteDelay = 2;
            const int RouteWind = 3;
            const int RouteSkip = 5;
            // Wind is the default, so kinds that reach no assignment below, such as 9, 7, 13 or
            // 257, keep it.
            int route = RouteWind;
            c.V0 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A1 == c.V0) {
                uint kindAt9 = c.A1;
                c.V0 =  (((int)c.A1) < 10) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,10, c.V0,kindAt9);
            } else {
                uint kindBelow10 = c.A1;
                c.V0 =  (((int)c.A1) < 10) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,10, c.V0,kindBelow10);
                if (c.V0 == 0) {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0) {
                        uint kindAt12 = c.A1;
                        c.V0 =  (((int)c.A1) < 13) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,13, c.V0,kindAt12);
                        route = RouteDelay;
                    } else {
                        uint kindBelow13 = c.A1;
                        c.V0 =  (((int)c.A1) < 13) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,13, c.V0,kindBelow13);
                        if (c.V0 == 0) {
                            c.V0 = 10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            uint kindBelow15 = c.A1;
                            c.V0 =  (((int)c.A1) < 15) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,15, c.V0,kindBelow15);
                            if (c.V0 != 0) {
                                c.V0 = 257u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 257u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.A1 != c.V0) route = RouteSkip;
                            }
                        } else {
                            c.V0 = 10u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A1 == c.V0) {
                                c.V0 = 11u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                route = RouteDelay;
                            } else {
                                c.V0 = 11u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.A1 != c.V0) route = RouteSkip;
                            }
                        }
                    }
                } else {
                    c.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A1 == c.V0) {
                        uint kindAt4 = c.A1;
                        c.V0 =  (((int)c.A1) < 5) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,5, c.V0,kindAt4);
                        route = RouteDelay;
                    } else {
                        uint kindBelow5 = c.A1;
                        c.V0 =  (((int)c.A1) < 5) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,5, c.V0,kindBelow5);
                        if (c.V0 != 0) {
                            c.V0 = 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Reached only for kinds below 4, so positive values 1 to 3 get the
                            // gust route, while zero and negatives skip.
                            route = ((int)c.A1 > 0) ? RouteGust : RouteSkip;
                        } else {
                            c.V0 = 7u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.A1 == c.V0) {
                                uint kindAt7 = c.A1;
                                c.V0 =  (((int)c.A1) < 8) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,8, c.V0,kindAt7);
                            } else {
                                uint kindBelow8 = c.A1;
                                c.V0 =  (((int)c.A1) < 8) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2,5,8, c.V0,kindBelow8);
                                if (c.V0 == 0) {
                                    c.V0 = 6u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    route = RouteDelay;
                                } else {
                                    c.V0 = 6u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    // Only kinds 5 and 6 reach here; 6 is a gust and 5 is skipped.
                                    route = (c.A1 == c.V0) ? RouteGust : RouteSkip;
                                }
                            }
                        }
                    }
                }
            }
            // The gust route passes the record to GetGustWind and then sets the byte at offset 2
            // to 1. A0 is reloaded from S0 afterward so the next call again receives the record.
            if (route == RouteGust) {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16, c.A0);
                c.RA = 2148238676u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetGustWind__FP17Souffle_tISouffle(c, m);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(unchecked(c.S0 + 2u), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 2u), c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16, c.A0);
            } else if (route != RouteSkip) {
                // Only the delay route stores A3 at offset 56; after that it scales the position
                // exactly like the wind route.
                if (route == RouteDelay) {
                    mem.WriteU32(unchecked(c.S0 + 56u), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(7, unchecked(c.S0 + 56u), c.A3);
                }
                c.V0 = mem.ReadU32(c.A2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
                uint posX = c.V0;
                // The position's three words are arithmetic-shifted so sign is kept, with x and z
                // divided by 32 and y by 64. For example, an x of -96 becomes -3, and a y of 640
                // becomes 10.
                c.V0 = unchecked((uint)(((int)c.V0) >> 5));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,5, c.V0,posX);
                mem.WriteU32(unchecked(c.S0 + 24u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 24u), c.V0);
                c.V0 = mem.ReadU32(unchecked(c.A2 + 4u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A2 + 4u), c.V0);
                uint posY = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> 6));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,6, c.V0,posY);
                mem.WriteU32(unchecked(c.S0 + 28u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 28u), c.V0);
                c.V0 = mem.ReadU32(unchecked(c.A2 + 8u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.A2 + 8u), c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16, c.A0);
                // Offset 2 is cleared on the position routes, while the gust route sets it to 1.
                mem.WriteU8(unchecked(c.S0 + 2u), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(unchecked(c.S0 + 2u), 0);
                uint posZ = c.V0;
                c.V0 = unchecked((uint)(((int)c.V0) >> 5));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2,2,5, c.V0,posZ);
                mem.WriteU32(unchecked(c.S0 + 32u), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked(c.S0 + 32u), c.V0);
            }
            // GetAngleWind runs on the gust, delay and wind routes with A0 holding the record, and
            // is skipped for unlisted kinds.
            if (route != RouteSkip) {
                c.RA = 2148238756u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetAngleWind__FP17Souffle_tISouffle(c, m);
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4,16, c.A0);
            c.RA = 2148238764u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Sfx_Add runs for every kind, including skipped ones, with the record in A0.
            Sfx_Add__FP17Souffle_tISouffle(c, m);
            // The record address is returned in V0; RA and S0 are reloaded from the frame before
            // SP is restored.
            c.V0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2,16, c.V0);
            c.RA = mem.ReadU32(unchecked(c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked(c.SP + 36u), c.RA);
            c.S0 = mem.ReadU32(unchecked(c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked(c.SP + 32u), c.S0);
            uint frameTop = c.SP;
            c.SP = unchecked(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,40, c.SP,frameTop);
        }

        /// <summary>
        /// Runs the handler installed in hook slot 1239 instead of the _Orig body when one is
        /// present, so only one of the two runs on each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
[HookSlot(1239)]
        public static void Souffle_DoSouffle__Fv(CpuContext c, IMemory m) {
            var hook = __HookSlots[1239];
            if (hook != null) { hook(c, m); return; }
            Souffle_DoSouffle__Fv_Orig(c, m);
        }

    }

}
