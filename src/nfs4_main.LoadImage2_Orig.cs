/*
 * Recompiled routines that wait on two status words and then call through a function table, plus
 * hook dispatchers that let a registered delegate replace a routine. LoadImage2_Orig and
 * StoreImage2_Orig share one shape: save S0, S1 and RA in a 32-byte frame, call func_801D1914 and
 * VSync_main, wait until bit 24 of one word is clear and bit 26 of another is set, then call
 * DMACallback_main and dispatch through a table entry with the caller's A0 and A1. func_801D3EF0
 * is consulted on every retry, and a nonzero answer ends the wait with V0 set to all ones;
 * otherwise the result in V0 is zero. StoreImage2 and MoveImage2 read __HookSlots and fall back to
 * their _Orig routine only when the slot is null. When Pgxp.CpuTracking is set, each register
 * change is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;


namespace Recompiled
{
    public static partial class nfs4_main
    {
        /// <summary>
        /// Runs the load sequence for the two arguments in A0 and A1. It returns V0 = 0 after the
        /// table call, or V0 = 0xFFFFFFFF if func_801D3EF0 reports nonzero while waiting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadImage2_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
            PSMemory mm = (PSMemory)m;
            // temp_sp holds a register's value before it is updated, so the PGXP tracker receives
            // both the old and the new value. Despite its name, it is reused later for A0, V0 and
            // A1.
            uint temp_sp = c.SP;
            c.SP = unchecked(c.SP - 32u);
            // PGXP register numbers follow MIPS numbering: 29 is SP, 16 and 17 are S0 and S1, 4
            // and 5 are A0 and A1, 2 and 3 are V0 and V1, 31 is RA, and 1 is At.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            // S0, S1 and RA are saved at SP+0x10, +0x14 and +0x18. The epilogue reads these same
            // three slots back, so the offsets must stay in step on both sides.
            mm.WriteU32(unchecked((uint)(c.SP + 0x10)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 0x10)), c.S0);
            // The two incoming arguments are kept in S0 and S1 because A0 and A1 are overwritten
            // by the calls below, and the final table call needs the original values.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mm.WriteU32(unchecked((uint)(c.SP + 0x14)), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 0x14)), c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            // A0 is built as the fixed Lui base plus 708, and A1 takes the first argument; these
            // are the two arguments to func_801D1914.
            c.A0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_sp = c.A0;
            c.A0 = unchecked(c.A0 + 708u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 708, c.A0, temp_sp);
            mm.WriteU32(unchecked((uint)(c.SP + 0x18)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 0x18)), c.RA);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // Before each call, RA is loaded with a fixed constant, matching what a jump-and-link
            // would leave there. Control still comes back through the ordinary C# return.
            c.RA = 2149400828u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D1914(c, m);
            // A0 = 0xFFFFFFFF is the only argument set up for VSync_main.
            c.A0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2149400836u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_main(c, m);
            // V1 receives the pointer stored at base+27300. That pointer is dereferenced just
            // before the loop and again on each retry to read the first status word.
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mm.ReadU32(unchecked((uint)(c.V1 + 27300u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.V1 + 27300u)), c.V1);
            // The value VSync_main leaves in V0, plus 240, is stored at base+27340, and the word
            // at base+27344 is cleared. For example, a V0 of 1000 stores 1240. This method never
            // reads those two words back itself.
            temp_sp = c.V0;
            c.V0 = unchecked(c.V0 + 240u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 240, c.V0, temp_sp);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mm.WriteU32(unchecked((uint)(c.At + 27340u)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(c.At + 27340u)), c.V0);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mm.WriteU32(unchecked((uint)(c.At + 27344u)), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.At + 27344u)), 0u);
            // The first status word is read once here, so the first pass of the loop can test it
            // without polling interrupts or calling func_801D3EF0.
            c.V0 = mm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // 16777216 is the mask for bit 24 (1 << 24).
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // firstPass makes the loop skip the retry block on entry. aborted records that the
            // wait ended through func_801D3EF0 rather than through the status bits, and it decides
            // whether the dispatch block runs.
            bool firstPass = true;
            bool aborted = false;
            while (true)
            {
                // Each retry polls pending interrupts and asks func_801D3EF0 whether to give up.
                // On a zero answer, it re-reads the first status word through the pointer at
                // base+27300 and reloads the bit 24 mask.
                if (!firstPass)
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2149400884u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801D3EF0(c, m);
                    // A nonzero result from func_801D3EF0 ends the wait with V0 = 0xFFFFFFFF. This
                    // becomes the method's result, because the dispatch block is then skipped.
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        aborted = true;
                        break;
                    }
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27300u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27300u)), c.V0);
                    c.V0 = mm.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = 16777216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                firstPass = false;
                uint bitA = c.V0;
                uint bitB = c.V1;
                // While bit 24 of the first word is set, the loop goes back to retry. For example,
                // a word of 16777216 ANDs to nonzero and retries, while a word of 0 moves on to
                // the second check.
                c.V0 = bitA & bitB;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, bitA, bitB);
                if (c.V0 != 0) continue;
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The second status word is read through the pointer stored at base+27288 and
                // tested against bit 26 (67108864 = 1 << 26).
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27288u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27288u)), c.V0);
                c.V0 = mm.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint maskA = c.V0;
                uint maskB = c.V1;
                c.V0 = maskA & maskB;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, maskA, maskB);
                // If bit 26 is clear, the loop retries. Leaving the loop therefore needs both
                // conditions in the same pass: bit 24 of the first word clear and bit 26 of the
                // second word set.
                if (c.V0 == 0) continue;
                break;
            }
            // This block runs only when the status bits ended the wait. On abort, V0 keeps
            // 0xFFFFFFFF and execution goes straight to restoring the frame.
            if (!aborted)
            {
                // DMACallback_main receives A0 = 2 and A1 = base+17644.
                c.A1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                temp_sp = c.A1;
                c.A1 = unchecked(c.A1 + 17644u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 17644, c.A1, temp_sp);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2149400972u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DMACallback_main(c, m);
                // The table pointer is read from base+27016, and the word at offset 32 of that
                // table is the target address. Dispatcher.Call runs it after the two saved
                // arguments are copied back into A0 and A1.
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27016u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27016u)), c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 32u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 32u)), c.V0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2149401000u;
                Dispatcher.Call(c, m, c.V0);
                // On success the method returns V0 = 0, whatever the dispatched routine left in
                // V0.
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // RA, S1 and S0 are restored from the prologue's slots and the 32-byte frame is
            // released, on both the abort and the success paths.
            c.RA = mm.ReadU32(unchecked((uint)(c.SP + 0x18)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 0x18)), c.RA);
            c.S1 = mm.ReadU32(unchecked((uint)(c.SP + 0x14)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 0x14)), c.S1);
            c.S0 = mm.ReadU32(unchecked((uint)(c.SP + 0x10)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 0x10)), c.S0);
            temp_sp = c.SP;
            c.SP = unchecked(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
            return;
        }
        
        /// <summary>
        /// Routes StoreImage2 through hook slot 106. A non-null delegate replaces StoreImage2_Orig
        /// completely, including the register results and the return value in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(106)]
        public static void StoreImage2(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[106];
            if (hook != null) { hook(c, m); return; }
            StoreImage2_Orig(c, m);
        }
        
        /// <summary>
        /// Follows the same sequence as LoadImage2_Orig with two differences: func_801D1914
        /// receives base+488 in A0, and the dispatched target is the table word at offset 28
        /// instead of 32. The results match: V0 = 0 on success and 0xFFFFFFFF on abort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StoreImage2_Orig(CpuContext c, IMemory m)
        {
            PSMemory mm = (PSMemory)m;
            uint temp_sp = c.SP;
            c.SP = unchecked(c.SP - 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp);
            mm.WriteU32(unchecked((uint)(c.SP + 0x10)), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(c.SP + 0x10)), c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mm.WriteU32(unchecked((uint)(c.SP + 0x14)), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(c.SP + 0x14)), c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            c.A0 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            temp_sp = c.A0;
            c.A0 = unchecked(c.A0 + 488u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 488, c.A0, temp_sp);
            mm.WriteU32(unchecked((uint)(c.SP + 0x18)), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(c.SP + 0x18)), c.RA);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2149401064u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801D1914(c, m);
            c.A0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2149401072u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            VSync_main(c, m);
            c.V1 = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = mm.ReadU32(unchecked((uint)(c.V1 + 27300u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(c.V1 + 27300u)), c.V1);
            temp_sp = c.V0;
            c.V0 = unchecked(c.V0 + 240u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 240, c.V0, temp_sp);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mm.WriteU32(unchecked((uint)(c.At + 27340u)), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(c.At + 27340u)), c.V0);
            c.At = 2149384192u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
            mm.WriteU32(unchecked((uint)(c.At + 27344u)), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(c.At + 27344u)), 0u);
            c.V0 = mm.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            c.V1 = 16777216u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            bool firstPass = true;
            bool aborted = false;
            while (true)
            {
                // The retry block matches the load routine: poll interrupts, ask func_801D3EF0
                // whether to abort, then re-read the first status word.
                if (!firstPass)
                {
                    Interrupts.Poll(c, m);
                    c.RA = 2149401120u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801D3EF0(c, m);
                    if (c.V0 != 0)
                    {
                        c.V0 = 0xFFFFFFFFu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        aborted = true;
                        break;
                    }
                    c.V0 = 0xFFFFFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 2149384192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27300u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27300u)), c.V0);
                    c.V0 = mm.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    c.V1 = 16777216u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                firstPass = false;
                uint bitA = c.V0;
                uint bitB = c.V1;
                c.V0 = bitA & bitB;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, bitA, bitB);
                if (c.V0 != 0) continue;
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27288u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27288u)), c.V0);
                c.V0 = mm.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                c.V1 = 67108864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint maskA = c.V0;
                uint maskB = c.V1;
                c.V0 = maskA & maskB;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, maskA, maskB);
                if (c.V0 == 0) continue;
                break;
            }
            if (!aborted)
            {
                c.A1 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                temp_sp = c.A1;
                c.A1 = unchecked(c.A1 + 17644u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 17644, c.A1, temp_sp);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 2149401208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DMACallback_main(c, m);
                c.V0 = 2149384192u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 27016u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 27016u)), c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                // Offset 28 in the table at base+27016 selects this routine's target, one word
                // before the entry LoadImage2_Orig uses.
                c.V0 = mm.ReadU32(unchecked((uint)(c.V0 + 28u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(c.V0 + 28u)), c.V0);
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.RA = 2149401236u;
                Dispatcher.Call(c, m, c.V0);
                c.V0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // The epilogue restores RA, S1 and S0 from SP+0x18, +0x14 and +0x10, then undoes the
            // 32-byte stack adjustment.
            c.RA = mm.ReadU32(unchecked((uint)(c.SP + 0x18)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(c.SP + 0x18)), c.RA);
            c.S1 = mm.ReadU32(unchecked((uint)(c.SP + 0x14)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(c.SP + 0x14)), c.S1);
            c.S0 = mm.ReadU32(unchecked((uint)(c.SP + 0x10)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(c.SP + 0x10)), c.S0);
            temp_sp = c.SP;
            c.SP = unchecked(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp);
            return;
        }
        
        /// <summary>
        /// Routes MoveImage2 through hook slot 107, calling MoveImage2_Orig only when no delegate
        /// is registered there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [HookSlot(107)]
        public static void MoveImage2(CpuContext c, IMemory m)
        {
            var hook = __HookSlots[107];
            if (hook != null) { hook(c, m); return; }
            MoveImage2_Orig(c, m);
        }
    }
}
