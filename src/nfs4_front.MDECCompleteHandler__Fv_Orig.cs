/*
 * Runs the end-of-transfer step for an in-progress decode job and exposes a hookable entry for
 * VIDEO_create__Fiiiii. MDECCompleteHandler__Fv_Orig reads a job record through a pointer held at
 * a fixed global address. It passes that record's fields to LoadImage_nfs4 and then DrawSync_nfs4,
 * and advances the record's position halfword. It then either starts the next chunk with DecDCTout
 * or clears the global pointer to end the job. The global pointer and the flag word 8 bytes after
 * it are state shared with whatever code started the job.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void MDECCompleteHandler__Fv_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // Opens a 32-byte stack frame; S0, S1 and RA are saved at SP+16, +20 and +24 and
            // restored in reverse before SP is put back. Each PgxpCpu call only mirrors the
            // preceding register or memory operation into PGXP tracking, using MIPS register
            // numbers (29 is SP, 31 is RA).
            uint oldSp = c.SP;
            c.SP = c.SP - 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldSp);
            c.V0 = 2147811328u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            uint baseV0 = c.V0;
            // S1 points at a two-word global block: the current job pointer at S1+4 and a
            // completion flag at S1+8, which is the V1+12224 store further down.
            c.S1 = c.V0 + 12216u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)12216, c.S1, baseV0);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 is the job record pointer, and nothing checks it for zero, so the handler assumes
            // a job is active. A1 gets the record's +36 word and A0 gets the address of the
            // record's +24 field.
            c.S0 = mem.ReadU32(c.S1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 4u, c.S0);
            c.A1 = mem.ReadU32(c.S0 + 36u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 36u, c.A1);
            uint baseS0 = c.S0;
            c.A0 = c.S0 + 24u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, (short)24, c.A0, baseS0);
            // RA is set to the guest return address of each call so callees see the same link
            // value as on the console.
            c.RA = 2147815732u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.LoadImage_nfs4(c, m);
            c.A0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.RA = 2147815740u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.DrawSync_nfs4(c, m);
            // A nonzero result from DrawSync_nfs4 sets the flag word to 1. A zero result leaves
            // the flag unchanged; it is not cleared.
            if (c.V0 == 0u)
            {
                c.V1 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2147811328u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.V1 + 12224u, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 12224u, c.V0);
            }
            // The record's +24 halfword (the same field LoadImage_nfs4 just received) is advanced
            // by the step at +12 and written back truncated to 16 bits.
            c.V0 = mem.ReadU16(c.S0 + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 24u, c.V0);
            c.V1 = mem.ReadU16(c.S0 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 12u, c.V1);
            c.A0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 20u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 20u, c.A0);
            uint position = c.V0;
            uint step = c.V1;
            c.V0 = position + step;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, position, step);
            mem.WriteU16(c.S0 + 24u, unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
            uint beforeShift = c.V0;
            c.V0 = c.V0 << 16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, beforeShift);
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 16u));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 16u, c.V1);
            uint shifted = c.V0;
            // Shifting left then arithmetically right by 16 sign-extends the new position, so a
            // sum such as 0x7FF0 + 0x20 = 0x8010 compares as -32752.
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, shifted);
            uint start = c.V1;
            uint size = c.A0;
            c.V1 = start + size;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, start, size);
            uint current = c.V0;
            uint limit = c.V1;
            // The position is compared signed against start (+16) plus size (+20). Example:
            // position 100 and step 16 give 116, and with start 0 and size 240, 116 < 240, so
            // another chunk is decoded. Position 230 gives 246, which is not less than 240, so the
            // job ends.
            c.V0 = unchecked((uint)((int)current < (int)limit ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, current, limit);
            if (c.V0 != 0u)
            {
                // DecDCTout receives the record's +36 word in A0 and its +32 word in A1.
                c.A0 = mem.ReadU32(c.S0 + 36u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 36u, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 32u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 32u, c.A1);
                c.RA = 2147815820u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                nfs4_nfs4.DecDCTout(c, m);
            }
            else
            {
                // Zeroing the job pointer marks the job finished.
                mem.WriteU32(c.S1 + 4u, 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 4u, 0u);
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(919)]
        public static void VIDEO_create__Fiiiii(CpuContext c, IMemory m)
        {
            // A handler registered in slot 919 replaces the call entirely, and the original body
            // is then skipped.
            if (__HookSlots[919] is { } __h) { __h(c, m); return; }
            VIDEO_create__Fiiiii_Orig(c, m);
        }
    }
}
