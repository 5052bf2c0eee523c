/*
 * Computes a scaled rate from a two-field record, and creates and destroys per-index records that
 * own a heap buffer, by running translated MIPS code against a CpuContext register file and a
 * PSMemory address space. Arguments arrive in A0 and A1, and results are returned in V0. The
 * create and destroy bodies save S0–S3 and RA to a stack frame and restore them, so callers see
 * those registers unchanged. Create fills a record supplied by the caller, allocates its buffer
 * through iSNDpsxmalloc and stores the record pointer in a word table indexed by A0. Destroy uses
 * the same table and index to free that buffer, so it must follow a successful create. Each public
 * entry runs a registered hook in place of its _Orig body when one is set, and while
 * Pgxp.CpuTracking is on every step is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformcalcdatarate_Orig(CpuContext c, IMemory m)
        {
            // A0 points at a record with a 16-bit field at offset 0 and an 8-bit field at offset
            // 2, and the scaled product of the two is returned in V0.
            PSMemory mem = (PSMemory)m;
            c.V1 = mem.ReadU16(c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, c.A0, c.V1);
            }
            c.V0 = mem.ReadU8(c.A0 + 0x2u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            uint __multTemp = c.V1;
            var __multTemp1 = c.V0;
            // Both operands are zero-extended (at most 65535 and 255), so the signed 64-bit
            // product fits in 24 bits and HI always ends up 0.
            long __multTemp2 = ((int)__multTemp * (long)(int)__multTemp1);
            c.LO = (uint)(__multTemp2);
            c.HI = (uint)(__multTemp2 >> 32);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mult(3, 2, c.HI, c.LO, __multTemp, __multTemp1, true);
            }
            c.V1 = c.LO;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Mflo(3, c.V1, c.LO);
            }
            uint __sllTempt = c.V1;
            // The shift-and-add steps below multiply the product x by 146 without a multiply
            // instruction: 8x, then 9x, then 72x, then 73x, and finally 146x after the last left
            // shift.
            c.V0 = (c.V1 << 0x3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 3, 0x3, c.V0, __sllTempt);
            }
            uint __addTempd = c.V0;
            uint __addTempe = c.V1;
            c.V0 = __addTempd + __addTempe;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __addTempd, __addTempe);
            }
            uint __sllTemp = c.V0;
            c.V0 = (c.V0 << 0x3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 0x3, c.V0, __sllTemp);
            }
            uint __addTemp = c.V0;
            uint __addTempg = c.V1;
            c.V0 = __addTemp + __addTempg;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, __addTemp, __addTempg);
            }
            uint acc = c.V0;
            // For products of 14,708,793 or more, 146x sets bit 31, so the arithmetic shift that
            // follows gives a negative V0.
            c.V0 = (c.V0 << 0x1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 0x1, c.V0, acc);
            }
            uint __adTemp = c.V0;
            // The arithmetic shift divides by 256, so V0 = (146 * a * b) >> 8. Example: a = 100
            // and b = 2 give a product of 200, and 29200 >> 8 = 114.
            c.V0 = (uint)((int)c.V0 >> 0x8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 8, c.V0, __adTemp);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2382)]
        public static void iSNDplatformpacketplaycreate(CpuContext c, IMemory m)
        {
            // A non-null hook slot replaces the whole body, and _Orig is then skipped entirely.
            var __s = __HookSlots[2382];
            if (__s != null) { __s(c, m); return; }
            iSNDplatformpacketplaycreate_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformpacketplaycreate_Orig(CpuContext c, IMemory m)
        {
            // A0 is the table index and A1 is the record to fill. The result is 0 on success, or
            // 0xFFFFFFF7 (-9) when the allocator returns 0.
            PSMemory mem = (PSMemory)m;
            uint __addiuTemp15 = c.SP;
            // The 0x28-byte frame holds S0 at +0x10, S1 at +0x14, S2 at +0x18, S3 at +0x1c and RA
            // at +0x20. All of them are reloaded from these slots before the frame is released.
            c.SP = (uint)(c.SP - 0x28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -0x28, c.SP, __addiuTemp15);
            }
            mem.WriteU32(c.SP + 0x1c, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 0x1c, c.S3);
            }
            c.S3 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(19, 4, c.S3);
            }
            mem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 0x14, c.S1);
            }
            c.S1 = c.A1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(17, 5, c.S1);
            }
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            mem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 0x18, c.S2);
            }
            uint __luTemp16 = c.V0;
            // S2 = 0x80150000 - 0x73AC = 0x80148C54, the base address used both for the +0x724
            // store and for the slot table at +0x4f8.
            c.S2 = c.V0 - 29612;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(18, 2, -29612, c.S2, __luTemp16);
            }
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint __addiuTemp = c.V0;
            c.V0 = c.V0 + 20580;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, 20580, c.V0, __addiuTemp);
            }
            mem.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x20, c.RA);
            }
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            // The word at 0x80149378 is set to 0x80105064 on every call, before allocation and
            // whether or not it succeeds.
            mem.WriteU32(c.S2 + 0x724, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S2 + 0x724, c.V0);
            }
            c.V0 = 0xffffffffu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU8(c.S1 + 0x42, (byte)(c.V0));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 0x42, c.V0);
            }
            uint __addiuTempj = c.S1;
            // Record offset 0x2c receives the record's own address plus 0x1050, so the record is
            // expected to span at least that many bytes.
            c.V0 = c.S1 + 4176;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 17, 4176, c.V0, __addiuTempj);
            }
            c.S0 = 0x80120000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(16, c.S0);
            }
            uint __luTempd = c.S0;
            // S0 = 0x801247C4. The word at S0+0x10 is both passed to the allocator and later
            // copied into the record.
            c.S0 = c.S0 + 18372;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(16, 16, 18372, c.S0, __luTempd);
            }
            mem.WriteU32(c.S1 + 0x2c, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 0x2c, c.V0);
            }
            c.A0 = mem.ReadU32(c.S0 + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 0x10, c.A0);
            }
            // RA is loaded with the return address the callee would see. The saved RA is restored
            // from the frame afterwards, so this value does not leak to the caller.
            c.RA = 0x80104c10u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDpsxmalloc(c, m);
            // Record offset 0 receives the allocator result, and destroy later passes this word to
            // iSNDpsxfree.
            mem.WriteU32(c.S1, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1, c.V0);
            }
            // The word is read again after the call because V0 now holds the allocation result.
            // Both branches store it at record+4.
            c.V0 = mem.ReadU32(c.S0 + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 0x10, c.V0);
            }
            c.V1 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.S1, c.V1);
            }
            // On failure the record keeps its null buffer, and no table slot is written.
            if (c.V1 == 0)
            {
                mem.WriteU32(c.S1 + 0x4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 0x4, c.V0);
                }
                c.V0 = 0xfffffff7u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                mem.WriteU32(c.S1 + 0x4, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S1 + 0x4, c.V0);
                }
                uint __sllTempk = c.S3;
                // The slot address is base + 0x4f8 + index * 4. For example, index 3 gives
                // 0x8014914C + 0xC = 0x80149158.
                c.V0 = (c.S3 << 0x2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sll(2, 19, 0x2, c.V0, __sllTempk);
                }
                uint __addTempl = c.V0;
                uint __addTempm = c.S2;
                c.V0 = __addTempl + __addTempm;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 18, c.V0, __addTempl, __addTempm);
                }
                mem.WriteU32(c.V0 + 0x4f8, c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(17, c.V0 + 0x4f8, c.S1);
                }
                c.V0 = 0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 0, c.V0);
                }
            }
            c.RA = mem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x20, c.RA);
            }
            c.S3 = mem.ReadU32(c.SP + 0x1c);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, c.SP + 0x1c, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, c.SP + 0x18, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, c.SP + 0x14, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            uint __addiuTemp17 = c.SP;
            c.SP = (uint)(c.SP + 0x28);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 0x28, c.SP, __addiuTemp17);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2383)]
        public static void iSNDplatformpacketplaydestroy(CpuContext c, IMemory m)
        {
            var __s = __HookSlots[2383];
            if (__s != null) { __s(c, m); return; }
            iSNDplatformpacketplaydestroy_Orig(c, m);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDplatformpacketplaydestroy_Orig(CpuContext c, IMemory m)
        {
            // A0 is the same index used by create. The slot is dereferenced with no null check, so
            // it must hold a record stored by a successful create.
            PSMemory mem = (PSMemory)m;
            uint __addiuTemp0 = c.SP;
            c.SP = (uint)(c.SP - 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -0x18, c.SP, __addiuTemp0);
            }
            c.V0 = 0x80150000u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            uint __luTemp = c.V0;
            c.V0 = c.V0 - 29612;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -29612, c.V0, __luTemp);
            }
            mem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            }
            uint __sllTemp = c.A0;
            c.S0 = (c.A0 << 0x2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(16, 4, 0x2, c.S0, __sllTemp);
            }
            uint __addTempd = c.S0;
            uint __addTempe = c.V0;
            c.S0 = __addTempd + __addTempe;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(16, 16, 2, c.S0, __addTempd, __addTempe);
            }
            mem.WriteU32(c.SP + 0x14, c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            }
            c.V0 = mem.ReadU32(c.S0 + 0x4f8);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S0 + 0x4f8, c.V0);
            }
            // A0 is loaded with the record's first word, the buffer pointer that create stored,
            // and this is what gets freed.
            c.A0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.V0, c.A0);
            }
            c.RA = 0x80104c8cu;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            iSNDpsxfree(c, m);
            // The slot is zeroed only after the free, so a later create for this index starts with
            // an empty slot. The record itself is left untouched.
            mem.WriteU32(c.S0 + 0x4f8, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S0 + 0x4f8, 0);
            }
            c.RA = mem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            }
            uint __addiuTempy = c.SP;
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 0x18, c.SP, __addiuTempy);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2384)]
        public static void iSNDplatformpacketplay(CpuContext c, IMemory m)
        {
            // With no hook registered, the call falls through to iSNDplatformpacketplay_Orig using
            // the same context and memory.
            var __s = __HookSlots[2384];
            if (__s != null) { __s(c, m); return; }
            iSNDplatformpacketplay_Orig(c, m);
        }
    }
}
