/*
 * Runs a set of routines over a shared CPU register context and a PSMemory address space, using
 * MIPS calling rules: arguments go in A0–A3, the result in V0 and the return address in RA, and S
 * registers are saved in a frame cut from SP. Each entry point with a HookSlot attribute checks
 * the shared __HookSlots table first and runs its _Orig body only when that slot is empty. The
 * bodies share globals addressed from the base constant 2149384192. These are a word at offset
 * 26928, which the first two routines exchange and read, and a 128-byte record at 27024, which
 * ResetGraph_main_Orig rebuilds. A byte at 27026 inside that record is written by
 * SetGraphDebug_Orig and tested by ResetGraph_main_Orig. Most register and memory steps are
 * followed by a PgxpCpu call, guarded by Pgxp.CpuTracking, that reports the same operation by MIPS
 * register number so the tracker's copy of each value stays in step.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static unsafe partial class nfs4_main
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D1500_Orig(CpuContext c, IMemory m)
        {
            // Stores A0 into the word at base+26928 and returns the previous word in V0. The load
            // has to come before the store, or V0 would just echo A0.
            var b = (PSMemory)m;
            c.V0 = 2149384192u;
            // PgxpCpu takes MIPS register numbers: 1 is At, 2 is V0, 4 is A0, 29 is SP and 31 is
            // RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            c.V0 = b.ReadU32(c.V0 + 26928u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 26928,c.V0);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1,c.At);
            b.WriteU32(c.At + 26928u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4,c.At + 26928,c.A0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(50)]
        public static void func_801D1514(CpuContext c, IMemory m)
        {
            // A non-null entry in slot 50 replaces the body completely: the hook gets the same
            // context and memory, and _Orig is skipped. Any V0 result must therefore come from the
            // hook itself.
            Action<CpuContext,IMemory>? hook = __HookSlots[50];
            if (hook != null) {
                hook(c, m);
                return;
            }
            func_801D1514_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801D1514_Orig(CpuContext c, IMemory m)
        {
            // Returns in V0 the same word that func_801D1500_Orig exchanges, leaving it unchanged.
            var b = (PSMemory)m;
            c.V0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            c.V0 = b.ReadU32(c.V0 + 26928u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 26928,c.V0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(51)]
        public static void ResetGraph_main(CpuContext c, IMemory m)
        {
            Action<CpuContext,IMemory>? hook = __HookSlots[51];
            if (hook != null) {
                hook(c, m);
                return;
            }
            ResetGraph_main_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetGraph_main_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Builds a 32-byte frame with S0 at SP+16, S1 at SP+20 and RA at SP+24. The epilogue
            // reloads all three from these offsets, so the two layouts must match.
            uint tmp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-32,c.SP,(tmp));
            b.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17,c.SP + 20,c.S1);
            // S1 keeps the caller's A0 for the whole body because A0 is overwritten before every
            // call. Only its low three bits choose the path, but all 32 bits are passed to
            // func_801D3C30 and to the callback on path 2.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17,4,(c.S1));
            c.V1 = c.S1 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3,17,7,c.V1,(c.S1));
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
            b.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP + 24,c.RA);
            // Path 0 runs func_801D0E90 and then the full rebuild, path 1 runs only the rebuild,
            // and path 2 runs only the callbacks. With V1 = A0 & 7, values 0 and 3 give path 0, 5
            // gives path 1, and 1, 2, 4, 6 and 7 give path 2. For example, A0 = 11 gives V1 = 3
            // and path 0, while A0 = 13 gives 5 and path 1.
            int path;
            if (c.V1 == c.V0) {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 16,c.S0);
                path = 0;
            } else {
                b.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 16,c.S0);
                // After the mask V1 is at most 7, so this signed test only splits 0–3 from 4–7.
                c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2,3,4,c.V0,(c.V1));
                if (c.V0 == 0u) {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    path = (c.V1 != c.V0) ? 2 : 1;
                } else {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                    path = (c.V1 != 0u) ? 2 : 0;
                }
            }
            if (path == 0) {
                // Passes three addresses from the shared block, at offsets 232, 26952 and 27024,
                // to func_801D0E90. The last is the record that the next block clears and fills.
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
                tmp = c.A0;
                c.A0 = c.A0 + 232u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,232,c.A0,(tmp));
                c.A1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5,c.A1);
                tmp = c.A1;
                c.A1 = c.A1 + 26952u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,26952,c.A1,(tmp));
                c.A2 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6,c.A2);
                tmp = c.A2;
                c.A2 = c.A2 + 27024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6,6,27024,c.A2,(tmp));
                // Each c.RA store before a call records the return address the callee would see;
                // control still returns through the ordinary C# call.
                c.RA = 2149389720u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_801D0E90(c,m);
            }
            // Runs for paths 0 and 1; path 0 arrives here after func_801D0E90 returns.
            if (path != 2) {
                // S0 holds the record base for the rest of this block, so every field is addressed
                // as a small offset from one register.
                c.S0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16,c.S0);
                tmp = c.S0;
                c.S0 = c.S0 + 27024u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,27024,c.S0,(tmp));
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,(c.A0));
                // func_801D4514 receives (address, value, count) = (record, 0, 128). The two later
                // calls use 4294967295 with 92 bytes from S0+16 and 20 bytes from S0+108: 16+92 =
                // 108 and 108+20 = 128, so together they cover the rest of the record.
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5,0,(c.A1));
                c.A2 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
                c.RA = 2149389744u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_801D4514(c,m);
                c.RA = 2149389752u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                ResetCallback_main(c,m);
                // ORing 16711680 with 65535 gives the mask 16777215, which keeps the low 24 bits
                // of the word at offset 27016. For example, 0x80012345 becomes 0x00012345.
                c.V0 = 16711680u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
                c.A0 = b.ReadU32(c.A0 + 27016u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,c.A0 + 27016,c.A0);
                tmp = c.V0;
                c.V0 = c.V0 | 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2,2,65535,c.V0,(tmp));
                tmp = c.A0;
                c.A0 = c.A0 & c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4,4,2,c.A0,(tmp),(c.V0));
                c.RA = 2149389776u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_801D4540(c,m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,(c.A0));
                c.RA = 2149389784u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                // func_801D3C30 receives the full original argument, and its V0 result is what the
                // record's first byte is set to.
                func_801D3C30(c,m);
                c.A0 = c.S0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,16,16,c.A0,(c.S0));
                // Only the low byte of that result is stored at S0+0. It is read back so the table
                // lookups use the truncated value rather than the full V0.
                b.WriteU8(c.S0, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0,c.V0);
                c.V0 = b.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S0+1 is set to 1 every time this block runs.
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3,c.V1);
                b.WriteU8(c.S0 + 1u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1,c.V1);
                // The byte is scaled by 4 to index two tables whose entries are 4 bytes apart, and
                // only a halfword is read from each entry. For a byte of 2 the offset is 8, so the
                // halfwords at base+27160 and base+27172 go to S0+4 and S0+6.
                tmp = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0,(tmp));
                c.V1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
                tmp = c.V1;
                c.V1 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3,3,2,c.V1,(tmp),(c.V0));
                c.V1 = b.ReadU16(c.V1 + 27152u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3,c.V1 + 27152,c.V1);
                c.V0 = b.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A1 = 4294967295 (all bits set) is the fill argument for the next func_801D4514
                // call. It is set again before the following call because A registers are not kept
                // across calls.
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
                tmp = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,2,c.V0,(tmp));
                b.WriteU16(c.S0 + 4u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3,c.S0 + 4,c.V1);
                c.At = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(1,c.At);
                tmp = c.At;
                c.At = c.At + c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(1,1,2,c.At,(tmp),(c.V0));
                c.V0 = b.ReadU16(c.At + 27164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2,c.At + 27164,c.V0);
                c.A2 = 92u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
                b.WriteU16(c.S0 + 6u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2,c.S0 + 6,c.V0);
                c.RA = 2149389860u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_801D4514(c,m);
                c.A0 = c.S0 + 108u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,16,108,c.A0,(c.S0));
                c.A1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
                c.A2 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6,c.A2);
                c.RA = 2149389876u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                func_801D4514(c,m);
                // The rebuilt record's first byte is left in V0 as the result for paths 0 and 1.
                c.V0 = b.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            } else {
                // The byte at offset 27026 is S0+2 inside the record, the byte SetGraphDebug_Orig
                // writes. A value of 2 or more calls through the pointer stored at offset 27020,
                // with A0 = base+264 and A1 = the original argument; 0 and 1 skip that call.
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V0 = b.ReadU8(c.V0 + 27026u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                tmp = c.V0;
                c.V0 = (c.V0 < 2u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2,2,2,c.V0,(tmp));
                if (c.V0 == 0u) {
                    c.A0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
                    tmp = c.A0;
                    c.A0 = c.A0 + 264u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,264,c.A0,(tmp));
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                    c.V0 = b.ReadU32(c.V0 + 27020u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 27020,c.V0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5,17,(c.A1));
                    c.RA = 2149389940u;
                    Dispatcher.Call(c, m, c.V0);
                }
                // Calls through a second-level pointer: the word at offset 27016, the same word
                // masked to 24 bits on paths 0 and 1, is used as a table address, and its entry at
                // +52 is called with A0 = 1. Whatever V0 that call leaves becomes this routine's
                // result.
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V0 = b.ReadU32(c.V0 + 27016u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 27016,c.V0);
                c.V0 = b.ReadU32(c.V0 + 52u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 52,c.V0);
                c.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4,c.A0);
                c.RA = 2149389968u;
                Dispatcher.Call(c, m, c.V0);
            }
            // Restores RA, S1 and S0 from the frame and returns SP to the caller's value.
            c.RA = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP + 24,c.RA);
            c.S1 = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,c.SP + 20,c.S1);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP + 16,c.S0);
            tmp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,32,c.SP,(tmp));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(52)]
        public static void SetGraphDebug(CpuContext c, IMemory m)
        {
            Action<CpuContext,IMemory>? hook = __HookSlots[52];
            if (hook != null) {
                hook(c, m);
                return;
            }
            SetGraphDebug_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetGraphDebug_Orig(CpuContext c, IMemory m)
        {
            var b = (PSMemory)m;
            // Uses a 24-byte frame with S0 at +16 and RA at +20. V1 points at the byte at offset
            // 27026, the same byte ResetGraph_main_Orig tests on path 2.
            uint tmp = c.SP;
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,-24,c.SP,(tmp));
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
            tmp = c.V1;
            c.V1 = c.V1 + 27026u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,27026,c.V1,(tmp));
            b.WriteU32(c.SP + 20u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31,c.SP + 20,c.RA);
            b.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16,c.SP + 16,c.S0);
            // S0 keeps the previous byte across the callback, because S registers survive calls.
            // That previous byte is returned in V0 on both branches.
            c.S0 = b.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            // Only the low byte of A0 is stored, and the zero test uses the same masked byte, so
            // A0 = 256 stores 0 and skips the callback.
            b.WriteU8(c.V1, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1,c.A0);
            tmp = c.A0;
            c.A0 = c.A0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4,4,255,c.A0,(tmp));
            if (c.A0 == 0u) {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2,16,(c.V0));
            } else {
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2,16,(c.V0));
                // Calls the pointer at offset 27020 with A0 = base+284, A1 = the byte just stored,
                // A2 = the byte at offset 27024 (record byte 0) and A3 = the byte at offset 27027
                // (record byte 3).
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V0 = b.ReadU32(c.V0 + 27020u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,c.V0 + 27020,c.V0);
                c.A1 = b.ReadU8(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                c.A2 = b.ReadU8(c.V1 - 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                c.A3 = b.ReadU8(c.V1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
                tmp = c.A0;
                c.A0 = c.A0 + 284u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,284,c.A0,(tmp));
                c.RA = 2149390060u;
                Dispatcher.Call(c, m, c.V0);
                // The callback's own V0 is discarded in favour of the previous byte.
                c.V0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2,16,(c.V0));
            }
            c.RA = b.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,c.SP + 20,c.RA);
            c.S0 = b.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,c.SP + 16,c.S0);
            tmp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29,29,24,c.SP,(tmp));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(53)]
        public static void SetGraphQueue(CpuContext c, IMemory m)
        {
            // Slot 53 follows the same hook rule: when it is set, it replaces SetGraphQueue_Orig
            // entirely.
            Action<CpuContext,IMemory>? hook = __HookSlots[53];
            if (hook != null) {
                hook(c, m);
                return;
            }
            SetGraphQueue_Orig(c, m);
        }
    }
}
