/*
 * Relocates and resolves the entries of a sound bank in emulated memory, finds the first free slot
 * in a fixed table of 12-byte records, and routes calls through hook slots. iSNDdownloadbank_Orig
 * builds a 256-entry scratch table on its own stack frame and marks every entry with 0xFFFFFFFF.
 * It then turns each nonzero offset in the bank header into an absolute address and passes it,
 * with that table, to iSNDresolvetaggedpatch. iSNDbankalloc and SNDgetvol run a registered hook
 * instead of their original body when one is set. Results go back in c.V0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Takes the bank header address in A0 and a caller value in A1. Returns 7 in V0 when every
        /// resolver call returns 7 or the header's count is zero, and 8 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDdownloadbank_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint _t = 0;
            // The 0x838-byte frame holds the saved registers at 0x810–0x834 and the scratch table
            // from 0x10 up to 0x80C. 0xF7C8 as a signed short is -0x838.
            _t = c.SP;c.SP = (uint)(c.SP - 0x838);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xF7C8), c.SP, _t);
            mem.WriteU32(c.SP + 0x820, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x820, c.S4);
            // S4 keeps the header address for the whole call. FP gets a copy of it later.
            c.S4 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4); 
            mem.WriteU32(c.SP + 0x828, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x828, c.S6);
            // S6 holds the result. It starts at 7 and can only be changed to 8.
            c.S6 = unchecked((uint)0 | 0x7); if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6); 
            c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); 
            mem.WriteU32(c.SP + 0x810, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x810, c.S0);
            c.S0 = unchecked((uint)0 | 0xFF); if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); 
            _t = c.SP;c.V0 = (uint)(c.SP + 0x808);if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, unchecked((short)0x808), c.V0, _t);
            mem.WriteU32(c.SP + 0x834, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x834, c.RA);
            mem.WriteU32(c.SP + 0x830, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x830, c.FP);
            mem.WriteU32(c.SP + 0x82C, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x82C, c.S7);
            mem.WriteU32(c.SP + 0x824, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x824, c.S5);
            mem.WriteU32(c.SP + 0x81C, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x81C, c.S3);
            mem.WriteU32(c.SP + 0x818, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x818, c.S2);
            mem.WriteU32(c.SP + 0x814, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x814, c.S1);
            // A1 is stored at SP+0x83C, just above this frame, because A1 is overwritten before
            // each resolver call and must be reloaded there.
            mem.WriteU32(c.SP + 0x83C, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.SP + 0x83C, c.A1);
            // S0 counts down from 255 and the pointer steps down 8 bytes per pass. The store
            // happens before the check, so there are 256 stores, from SP+0x808 down to SP+0x10,
            // the address later passed as A2.
            while (true)
            {
                Poll(c, m);
                mem.WriteU32(c.V0, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0, c.V1);
                _t = c.S0;c.S0 = (uint)(c.S0 - 0x1);if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xFFFF), c.S0, _t);
                if ((int)c.S0 < 0)
                {
                    break;
                }
                _t = c.V0;c.V0 = (uint)(c.V0 - 0x8);if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF8), c.V0, _t);
            }
            _t = c.V0;c.V0 = (uint)(c.V0 - 0x8);if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xFFF8), c.V0, _t);
            c.FP = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(30, 20, c.FP); 
            // The entry count is a 16-bit field at header+6. When it is zero, no entry is touched
            // and the result stays 7.
            c.V0 = mem.ReadU16(c.S4 + 0x6);if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x6, c.V0);
            if (c.V0 == 0)
            {
                c.S0 = unchecked((uint)0 | 0x0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                // S0 is the entry index i. S2 and S1 both start at the header and advance 4 per
                // entry, so S2+0xC and S1+0x14 reach word i of two parallel arrays. S5 and S3 hold
                // those words' offsets from the header, 0xC+4i and 0x14+4i.
                c.S0 = unchecked((uint)0 | 0x0); if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0); 
                c.S7 = unchecked((uint)0 | 0x4); if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7); 
                c.S5 = unchecked((uint)0 | 0xC); if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5); 
                c.S2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2); 
                c.S3 = unchecked((uint)0 | 0x14); if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3); 
                c.S1 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 20, c.S1); 
                while (true)
                {
                    Poll(c, m);
                    // The header's byte at +4 is read on every pass. A value of 4 selects the
                    // array at +0x14, and any other value selects the array at +0xC.
                    c.V0 = mem.ReadU8(c.S4 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == c.S7)
                    {
                        c.V0 = mem.ReadU32(c.S1 + 0x14);if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 0x14, c.V0);
                    }
                    else
                    {
                        c.V0 = mem.ReadU32(c.S2 + 0xC);if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0xC, c.V0);
                    }
                    // A zero word is left unchanged and is not passed to the resolver.
                    if (c.V0 != 0)
                    {
                        c.V0 = mem.ReadU8(c.S4 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != c.S7)
                        {
                            // The stored value is treated as an offset from its own slot. Example:
                            // header 0x1000, i=1, stored 0x200 gives 0x1000+0x10+0x200 = 0x1210,
                            // which is written back over the offset.
                            c.V0 = (uint)(c.FP + c.S5);if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 21, c.V0, c.FP, c.S5);
                            c.V1 = mem.ReadU32(c.S2 + 0xC);if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S2 + 0xC, c.V1);
                            _t = c.V0;c.V0 = (uint)(c.V0 + c.V1);if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, c.V1);
                            mem.WriteU32(c.S2 + 0xC, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S2 + 0xC, c.V0);
                        }
                        else
                        {
                            c.V0 = (uint)(c.FP + c.S5);if (Pgxp.CpuTracking) PgxpCpu.Add(2, 30, 21, c.V0, c.FP, c.S5);
                            c.V1 = mem.ReadU32(c.S1 + 0x14);if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0x14, c.V1);
                            // For the +0x14 array the base is that array's slot. Example: header
                            // 0x1000, i=2, stored 0x40 gives 0x1000+0x1C+0x40 = 0x105C.
                            _t = c.S4;c.V0 = (uint)(c.S4 + c.S3);if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 19, c.V0, _t, c.S3);
                            _t = c.V0;c.V0 = (uint)(c.V0 + c.V1);if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t, c.V1);
                            mem.WriteU32(c.S1 + 0x14, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 0x14, c.V0);
                        }
                        // The resolver receives the new absolute address in A0, the caller's saved
                        // A1, and the stack table at SP+0x10 in A2. The table keeps its contents
                        // across calls within one download.
                        c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0); 
                        c.A1 = mem.ReadU32(c.SP + 0x83C);if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x83C, c.A1);
                        _t = c.SP;c.A2 = (uint)(c.SP + 0x10);if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x10), c.A2, _t);
                        c.RA = 0x80103104; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        iSNDresolvetaggedpatch(c, m);
                        c.V1 = unchecked((uint)0 | 0x7); if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); 
                        // Any return value other than 7 sets the result to 8, and nothing later
                        // resets it.
                        if (c.V0 != c.V1)
                        {
                            c.S6 = unchecked((uint)0 | 0x8); if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6); 
                        }
                    }
                    _t = c.S5;c.S5 = (uint)(c.S5 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)0x4), c.S5, _t);
                    _t = c.S2;c.S2 = (uint)(c.S2 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)0x4), c.S2, _t);
                    _t = c.S3;c.S3 = (uint)(c.S3 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)0x4), c.S3, _t);
                    // The count is read again from the header on each pass, so the bound follows
                    // any change made during the loop. The signed compare is safe because a 16-bit
                    // read gives 0..65535.
                    c.V0 = mem.ReadU16(c.S4 + 0x6);if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 0x6, c.V0);
                    _t = c.S0;c.S0 = (uint)(c.S0 + 0x1);if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, _t);
                    _t = c.V0;c.V0 = (uint)((int)c.S0 < (int)_t ? 1 : 0);if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, _t);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // S1 is advanced on both the continue and the exit path, so it stays in step
                    // with S2.
                    _t = c.S1;c.S1 = (uint)(c.S1 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, _t);
                }
                _t = c.S1;c.S1 = (uint)(c.S1 + 0x4);if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)0x4), c.S1, _t);
            }
            // Callee-saved registers are reloaded from the same offsets they were saved to, and
            // then the frame is released.
            c.V0 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 22, c.V0); 
            c.RA = mem.ReadU32(c.SP + 0x834);if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x834, c.RA);
            c.FP = mem.ReadU32(c.SP + 0x830);if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x830, c.FP);
            c.S7 = mem.ReadU32(c.SP + 0x82C);if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x82C, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x828);if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x828, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x824);if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x824, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x820);if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x820, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x81C);if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x81C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x818);if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x818, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x814);if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x814, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x810);if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x810, c.S0);
            _t = c.SP;c.SP = (uint)(c.SP + 0x838);if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x838), c.SP, _t);
        }

        /// <summary>
        /// When hook slot 2350 is set, the hook replaces the original body entirely and the
        /// original does not run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2350)]
        public static void iSNDbankalloc(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2350];
            if (slot != null) {
                slot(c, m);
                return;
            }
            iSNDbankalloc_Orig(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDbankalloc_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // The base address is 0x80150000 - 0x7464 = 0x80148B9C. The count and the table
            // pointer are both read relative to it.
            c.V0 = 0x80150000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); 
            {uint _t = c.V0;c.V0 = (uint)(c.V0 - 0x7464);if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0x8B9C), c.V0, _t);}
            // When the 16-bit count at base+0xC is zero, the loop is skipped and the method
            // returns 0xFFFFFFF7.
            c.A0 = mem.ReadU16(c.V0 + 0xC);if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0xC, c.A0);
            if (c.A0 == 0)
            {
                c.V1 = unchecked((uint)0 | 0x0); if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); 
            }
            else
            {
                c.V1 = unchecked((uint)0 | 0x0); if (Pgxp.CpuTracking) PgxpCpu.Move(3, 0, c.V1); 
                c.A1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1); 
                // A0 starts at the table pointer stored at base+0x98 and steps 0xC bytes per
                // record.
                c.A0 = mem.ReadU32(c.V0 + 0x98);if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 + 0x98, c.A0);
                while (true)
                {
                    Poll(c, m);
                    // The first record whose first word is zero ends the search, and its index V1
                    // is returned. Example: records 0 and 1 in use and record 2 zero returns 2.
                    c.V0 = mem.ReadU32(c.A0);if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0, c.V0);
                    if (c.V0 == 0)
                    {
                        c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0); 
                        return;
                    }
                    c.V0 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0); 
                    {uint _t = c.V1;c.V1 = (uint)(c.V1 + 0x1);if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)0x1), c.V1, _t);}
                    // The loop stops once the index reaches the count without finding a zero word.
                    c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 5, c.V0, c.V1, c.A1);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    {uint _t = c.A0;c.A0 = (uint)(c.A0 + 0xC);if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xC), c.A0, _t);}
                }
                {uint _t = c.A0;c.A0 = (uint)(c.A0 + 0xC);if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xC), c.A0, _t);}
            }
            // 0xFFFFFFF7 is -9 as a signed value. It is returned when the count is zero or when no
            // record has a zero first word.
            c.V0 = 0xFFFFFFF7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); 
        }

        /// <summary>
        /// When hook slot 2351 is set, it runs in place of SNDgetvol_Orig, and the hook must set
        /// any result itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(2351)]
        public static void SNDgetvol(CpuContext c, IMemory m)
        {
            var slot = __HookSlots[2351];
            if (slot != null) {
                slot(c, m);
                return;
            }
            SNDgetvol_Orig(c, m);
        }

    }
}
