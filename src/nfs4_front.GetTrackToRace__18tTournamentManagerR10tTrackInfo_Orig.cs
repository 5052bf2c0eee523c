/*
 * Recompiled MIPS routine that takes a record pointer in A0 and a destination pointer in A1. It
 * follows three levels of indexed tables hanging off the pointer stored at offset 24 of that
 * record to pick a 40-byte record. It passes that record's address, the destination and the length
 * 40 to blockmove, then fills destination bytes 1 to 4 from four byte tables inside the first
 * record. All state lives in the shared CpuContext registers and emulated memory; S0, S1 and RA
 * are spilled to a 32-byte stack frame and restored before returning. When PGXP CPU tracking is
 * on, every register or memory operation is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetTrackToRace__18tTournamentManagerR10tTrackInfo_Orig(CpuContext c, IMemory m)
        {
            // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory psMem = (PSMemory)m;
            uint spBefore;
            spBefore = c.SP;
            // Reserves a 32-byte frame, of which only offsets 16, 20 and 24 are used, to save S0,
            // S1 and RA.
            c.SP = c.SP - 32;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -32, c.SP, spBefore);
            }
            psMem.WriteU32(c.SP + 16, c.S0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            }
            // S0 and S1 keep the two arguments across the blockmove call, because A0 and A1 are
            // rebuilt as call arguments further down.
            c.S0 = c.A0;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            psMem.WriteU32(c.SP + 20, c.S1);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 20, c.S1);
            }
            c.S1 = c.A1;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            // RA must be saved because it is overwritten just before blockmove is called, and the
            // value restored from this slot is the one the caller gets back.
            psMem.WriteU32(c.SP + 24, c.RA);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 24, c.RA);
            }
            // First lookup: the word at S0+4 is an index and the word at S0+24 a table base. The
            // shift-and-add steps that follow compute base + index*12 without a multiply (v*2+v =
            // 3v, then <<2 = 12v).
            c.V1 = psMem.ReadU32(c.S0 + 4);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 4, c.V1);
            }
            c.A1 = psMem.ReadU32(c.S0 + 24);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 24, c.A1);
            }
            uint shiftIn1;
            shiftIn1 = c.V1;
            c.V0 = c.V1 << 1;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 1, c.V0, shiftIn1);
            }
            uint lhs1;
            lhs1 = c.V0;
            uint rhs1;
            rhs1 = c.V1;
            c.V0 = lhs1 + rhs1;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs1, rhs1);
            }
            uint shiftIn2;
            shiftIn2 = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, shiftIn2);
            }
            uint lhs2;
            lhs2 = c.A1;
            uint rhs2;
            rhs2 = c.V0;
            c.V0 = lhs2 + rhs2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 5, 2, c.V0, lhs2, rhs2);
            }
            // Byte loads carry no PGXP precision data, so the destination register is invalidated
            // rather than tracked.
            c.V1 = psMem.ReadU8(c.V0 + 2);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // Second lookup: the byte just read plus the word at S0+8 indexes 84-byte entries at
            // the same base, built as 4v+v = 5v, <<2 = 20v, +v = 21v, <<2 = 84v. The byte wanted
            // sits at offset 38 of that entry.
            c.V0 = psMem.ReadU32(c.S0 + 8);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 8, c.V0);
            }
            uint lhs3;
            lhs3 = c.V1;
            uint rhs3;
            rhs3 = c.V0;
            c.V1 = lhs3 + rhs3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs3, rhs3);
            }
            uint shiftIn3;
            shiftIn3 = c.V1;
            c.V0 = c.V1 << 2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 2, c.V0, shiftIn3);
            }
            uint lhs4;
            lhs4 = c.V0;
            uint rhs4;
            rhs4 = c.V1;
            c.V0 = lhs4 + rhs4;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs4, rhs4);
            }
            uint shiftIn4;
            shiftIn4 = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, shiftIn4);
            }
            uint lhs5;
            lhs5 = c.V0;
            uint rhs5;
            rhs5 = c.V1;
            c.V0 = lhs5 + rhs5;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs5, rhs5);
            }
            uint shiftIn5;
            shiftIn5 = c.V0;
            c.V0 = c.V0 << 2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 2, c.V0, shiftIn5);
            }
            uint lhs6;
            lhs6 = c.V0;
            uint rhs6;
            rhs6 = c.A1;
            c.V0 = lhs6 + rhs6;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 5, c.V0, lhs6, rhs6);
            }
            c.V0 = psMem.ReadU8(c.V0 + 38);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            // Third lookup: that byte plus the word at S0+12 selects a 40-byte record starting
            // 5412 bytes past the base, computed as (4v+v)<<3 = 40v. Example: index word 2 gives
            // entry offset 24 and a byte at base+26; if that byte is 3 and S0+8 holds 1, the
            // second index is 4, so the byte is read at base+374; if that byte is 0 and S0+12
            // holds 2, A0 = base+5492.
            c.V1 = psMem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S0 + 12, c.V1);
            }
            // A2 = 40 is the length argument for blockmove and matches the 40-byte record stride
            // used to build A0.
            c.A2 = 40;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            uint lhs7;
            lhs7 = c.V0;
            uint rhs7;
            rhs7 = c.V1;
            c.V0 = lhs7 + rhs7;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, lhs7, rhs7);
            }
            uint shiftIn6;
            shiftIn6 = c.V0;
            c.A0 = c.V0 << 2;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 2, 2, c.A0, shiftIn6);
            }
            uint lhs8;
            lhs8 = c.A0;
            uint rhs8;
            rhs8 = c.V0;
            c.A0 = lhs8 + rhs8;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 4, 2, c.A0, lhs8, rhs8);
            }
            uint shiftIn7;
            shiftIn7 = c.A0;
            c.A0 = c.A0 << 3;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 4, 3, c.A0, shiftIn7);
            }
            uint addiIn;
            addiIn = c.A0;
            c.A0 = c.A0 + 5412;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, 5412, c.A0, addiIn);
            }
            uint lhs9;
            lhs9 = c.A1;
            uint rhs9;
            rhs9 = c.A0;
            c.A0 = lhs9 + rhs9;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(4, 5, 4, c.A0, lhs9, rhs9);
            }
            // A1 held the table base until now and is reloaded from S1, so blockmove gets the
            // record address in A0 and the destination in A1.
            c.A1 = c.S1;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 17, c.A1);
            }
            c.RA = 2147690592;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // After this call the code reads nothing from V0, V1 or the argument registers; it
            // relies only on S0, S1 and the stack frame, and reloads the word at S0+12 each time
            // it needs it.
            nfs4_nfs4.blockmove(c, m);
            // Each of the four steps below adds the word at S0+12 to S0 and reads a byte at offset
            // 216, 232, 248 or 264, which are four byte tables 16 bytes apart indexed by that
            // word. These writes run after blockmove, so if it fills the destination, they replace
            // its bytes 1 to 4.
            c.V0 = psMem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            uint lhs10;
            lhs10 = c.S0;
            uint rhs10;
            rhs10 = c.V0;
            c.V0 = lhs10 + rhs10;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs10, rhs10);
            }
            c.V0 = psMem.ReadU8(c.V0 + 216);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            psMem.WriteU8(c.S1 + 1, (byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 1, c.V0);
            }
            c.V0 = psMem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            uint lhs11;
            lhs11 = c.S0;
            uint rhs11;
            rhs11 = c.V0;
            c.V0 = lhs11 + rhs11;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs11, rhs11);
            }
            c.V0 = psMem.ReadU8(c.V0 + 232);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            psMem.WriteU8(c.S1 + 2, (byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
            }
            c.V0 = psMem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            uint lhs12;
            lhs12 = c.S0;
            uint rhs12;
            rhs12 = c.V0;
            c.V0 = lhs12 + rhs12;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 16, 2, c.V0, lhs12, rhs12);
            }
            c.V0 = psMem.ReadU8(c.V0 + 248);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            psMem.WriteU8(c.S1 + 3, (byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
            }
            c.V0 = psMem.ReadU32(c.S0 + 12);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 12, c.V0);
            }
            uint lhs13;
            lhs13 = c.S0;
            uint rhs13;
            rhs13 = c.V0;
            // On the last step S0 itself is overwritten with the sum; nothing later needs the old
            // value, and S0 is restored from the stack just below.
            c.S0 = lhs13 + rhs13;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 16, 2, c.S0, lhs13, rhs13);
            }
            c.V0 = psMem.ReadU8(c.S0 + 264);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            psMem.WriteU8(c.S1 + 4, (byte)c.V0);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 4, c.V0);
            }
            // The epilogue restores RA, S1 and S0 from the frame, then releases the 32 bytes so
            // that SP matches its value on entry.
            c.RA = psMem.ReadU32(c.SP + 24);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 24, c.RA);
            }
            c.S1 = psMem.ReadU32(c.SP + 20);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            }
            c.S0 = psMem.ReadU32(c.SP + 16);
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            }
            uint spBeforeRestore;
            spBeforeRestore = c.SP;
            c.SP = c.SP + 32;
            if(Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 32, c.SP, spBeforeRestore);
            }
        }
        /// <summary>
        /// Dispatch wrapper for hook slot 530: a hook registered in __HookSlots[530] runs instead
        /// of the original routine, not in addition to it. A hook that also wants the default
        /// behaviour must call StartNewTournament__18tTournamentManagerUcUc_Orig itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(530)]
        public static void StartNewTournament__18tTournamentManagerUcUc(CpuContext c, IMemory m)
        {
            // The slot is read once into a local, so the null check and the call always use the
            // same delegate.
            var hook = __HookSlots[530];
            if(hook != null)
            {
                hook(c, m);
            }
            else
            {
                StartNewTournament__18tTournamentManagerUcUc_Orig(c, m);
            }
        }
    }

}
