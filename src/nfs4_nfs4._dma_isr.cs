// Namespace: Recompiled
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Dispatch;

namespace Recompiled
{
    public static unsafe partial class nfs4_nfs4
    {
        /// <summary>
        /// Dispatches through hook slot 2442. If a hook is registered, it receives the same
        /// CpuContext and memory, and _dma_isr_Orig is not run at all. Otherwise the call falls
        /// through to _dma_isr_Orig with the context unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2442)]
        public static void _dma_isr(CpuContext c, IMemory m)
        {
            // A null entry in __HookSlots means no override is installed for this slot, so control
            // goes to the default body below.
            var __h = __HookSlots[2442];
            if (__h != null)
            {
                __h(c, m);
                return;
            }
            _dma_isr_Orig(c, m);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _dma_isr_Orig(CpuContext c, IMemory m)
        {
            // The direct cast throws InvalidCastException if the supplied IMemory is not a
            // PSMemory, so this body only works with that memory implementation.
            var mem = (PSMemory)m;
            // Loads the pointer word stored at 0x80140000 - 12272. Every register access below
            // goes through this same pointer slot, read fresh each time. Each PgxpCpu call that
            // follows only mirrors the preceding register operation when Pgxp.CpuTracking is on.
            c.V0 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32((c.V0 - 12272));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 12272), c.V0);
            // Opens a 48-byte frame. RA is stored at SP+40 and S5 down to S0 at SP+36 through
            // SP+16, all of which the epilogue restores.
            c.SP = (c.SP - 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (-48), c.SP, (c.SP + 48));
            mem.WriteU32((c.SP + 40), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 40), c.RA);
            mem.WriteU32((c.SP + 36), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 36), c.S5);
            mem.WriteU32((c.SP + 32), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 32), c.S4);
            mem.WriteU32((c.SP + 28), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 28), c.S3);
            mem.WriteU32((c.SP + 24), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24), c.S2);
            mem.WriteU32((c.SP + 20), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20), c.S1);
            mem.WriteU32((c.SP + 16), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16), c.S0);
            c.V0 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
            var V0_24 = c.V0;
            // Keeps bits 24 to 30 of the register word as a 7-bit pending mask in S1. For example,
            // 0x85000000 >> 24 gives 0x85, and & 127 gives 0x05, which means bits 0 and 2 are set.
            c.V0 = (c.V0 >> 24);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 24, c.V0, V0_24);
            var V0_127 = c.V0;
            c.S1 = (c.V0 & 127);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 127, c.S1, V0_127);
            // With no bit set in the mask, the whole handler walk is skipped and execution goes
            // straight to the status check.
            if (c.S1 != 0)
            {
                // These loop invariants are set once. S4 = 1 is the value that gets shifted into a
                // single bit, S3 = 0x00FFFFFF keeps the low 24 bits, and S5 points at a table of
                // 4-byte handler words starting 4 bytes after the pointer slot.
                c.S4 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S3 = 0x00FF0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
                var S3_or = c.S3;
                c.S3 = (c.S3 | 65535);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 65535, c.S3, S3_or);
                c.S5 = 0x80140000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
                var S5_add = c.S5;
                c.S5 = (c.S5 - 12268);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (-12268), c.S5, S5_add);
                // Outer pass. Each pass walks the current mask and then re-reads the register,
                // repeating until none of the 7 bits remain set.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    if (c.S1 == 0)
                    {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        // Each pass restarts the bit index S0 at 0 and the handler cursor S2 at
                        // the start of the table. Index and cursor advance together, so bit n uses
                        // the word at table + 4*n.
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        c.S2 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 21, c.S2);
                        var limitReached = false;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            var S0_279 = c.S0;
                            // The index is capped at 7. Once S0 reaches 7, the walk stops even if
                            // shifted bits remain, and limitReached skips the final increment
                            // after the loop.
                            c.V0 = ((int)c.S0 < 7 ? 1u : 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 7, c.V0, S0_279);
                            if (c.V0 == 0)
                            {
                                var S1_363 = c.S1;
                                c.V0 = (c.S1 & 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 1, c.V0, S1_363);
                                limitReached = true;
                                break;
                            }
                            var S1_297 = c.S1;
                            c.V0 = (c.S1 & 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, 1, c.V0, S1_297);
                            // A clear low bit means this index has nothing pending. No register
                            // write and no call happen; only the cursor and mask advance below.
                            if (c.V0 == 0)
                            {
                                var S0_350 = c.S0;
                                c.V0 = (c.S0 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 24, c.V0, S0_350);
                            }
                            else
                            {
                                var S0_313 = c.S0;
                                // Builds a mask of (1 << (S0 + 24)) | 0x00FFFFFF. For S0 = 2 this
                                // is 0x04FFFFFF. ANDing it into the register keeps the low 24 bits
                                // and bit 26, and writes 0 to every other bit from 24 to 31.
                                c.V0 = (c.S0 + 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 24, c.V0, S0_313);
                                c.A0 = 0x80140000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                c.A0 = mem.ReadU32((c.A0 - 12272));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.A0 - 12272), c.A0);
                                var V0_366 = c.V0;
                                var S4_381 = c.S4;
                                c.V0 = (S4_381 << ((int)V0_366 & 31));
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, ((int)V0_366 & 31), c.V0, S4_381);
                                c.V1 = mem.ReadU32(c.A0);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0, c.V1);
                                var V0_411 = c.V0;
                                var S3_422 = c.S3;
                                c.V0 = (V0_411 | S3_422);
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, V0_411, S3_422);
                                var V1_435 = c.V1;
                                var V0_430 = c.V0;
                                c.V1 = (V1_435 & V0_430);
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, V1_435, V0_430);
                                mem.WriteU32(c.A0, c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0, c.V1);
                                // Reads this index's handler word and calls it through
                                // Dispatcher.Call only when it is nonzero. RA is set first to
                                // 0x8010714C as the return address. An empty slot is simply
                                // skipped.
                                c.V0 = mem.ReadU32(c.S2);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2, c.V0);
                                if (c.V0 != 0)
                                {
                                    c.RA = 0x8010714Cu;
                                    Dispatcher.Call(c, m, c.V0);
                                }
                            }
                            var S2_460 = c.S2;
                            // Moves the cursor to the next 4-byte handler word and shifts the mask
                            // right, so bit 0 of S1 always corresponds to index S0.
                            c.S2 = (c.S2 + 4);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 4, c.S2, S2_460);
                            var S1_468 = c.S1;
                            c.S1 = (c.S1 >> 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Srl(17, 17, 1, c.S1, S1_468);
                            // The walk ends as soon as no higher bits remain. With mask 0x05,
                            // indexes 0 and 2 are handled and the loop exits after index 2.
                            if (c.S1 == 0)
                            {
                                break;
                            }
                            var S0_477 = c.S0;
                            c.S0 = (c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, S0_477);
                        }
                        if (!limitReached)
                        {
                            var S0_489 = c.S0;
                            c.S0 = (c.S0 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, S0_489);
                        }
                    }
                    
                    // Re-reads the register through the pointer slot, because handlers or the
                    // acknowledge writes may have changed it. Another pass runs if any of bits 24
                    // to 30 are still set.
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32((c.V0 - 12272));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 12272), c.V0);
                    c.V0 = mem.ReadU32(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0, c.V0);
                    var V0_517 = c.V0;
                    c.V0 = (c.V0 >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 24, c.V0, V0_517);
                    var V0_558 = c.V0;
                    c.S1 = (c.V0 & 127);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 127, c.S1, V0_558);
                    if (c.S1 == 0)
                    {
                        break;
                    }
                }
            }
            // The status check runs whether or not any handler ran. It reads the register through
            // the pointer slot again.
            c.A1 = 0x80140000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32((c.A1 - 12272));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.A1 - 12272), c.A1);
            c.V0 = mem.ReadU32(c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
            c.V1 = 0xFF000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var V0_592 = c.V0;
            var V1_610 = c.V1;
            c.V0 = (V0_592 & V1_610);
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, V0_592, V1_610);
            c.V1 = 0x80000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var showStatus = true;
            // Output is shown when the top byte equals 0x80, for example 0x80xxxxxx. Otherwise it
            // is shown only if bit 15 (0x8000) is set. Any other value skips straight to the
            // epilogue.
            if (c.V0 != c.V1)
            {
                c.V0 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1, c.V0);
                var V0_640 = c.V0;
                c.V0 = (c.V0 & 32768);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32768, c.V0, V0_640);
                if (c.V0 == 0)
                {
                    showStatus = false;
                }
            }
            if (showStatus)
            {
                // First call to func_801053A8. A0 is the fixed address 0x80050000 + 32216 and A1
                // is the current register word. S0 is reset to 0 as the entry counter for the loop
                // below.
                c.A0 = 0x80050000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                var A0_627 = c.A0;
                c.A0 = (c.A0 + 32216);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32216, c.A0, A0_627);
                c.A1 = mem.ReadU32(c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A1, c.A1);
                c.S0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                c.RA = 0x801071CCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_801053A8(c, m);
                // Makes exactly 7 more calls, for indexes 0 to 6. Each passes A0 = 0x80050000 +
                // 32244, A1 = the index, and A2 = a word read from a 16-byte-stride table.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x80050000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    var A0_735 = c.A0;
                    c.A0 = (c.A0 + 32244);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 32244, c.A0, A0_735);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.V0 = 0x80140000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The table base is itself loaded from 0x80140000 - 12236 on every iteration,
                    // and entry n is read at base + n*16. For n = 3 that is base + 48.
                    c.V0 = mem.ReadU32((c.V0 - 12236));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.V0 - 12236), c.V0);
                    var S0_786 = c.S0;
                    c.V1 = (c.S0 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 4, c.V1, S0_786);
                    var V1_791 = c.V1;
                    var V0_799 = c.V0;
                    c.V1 = (V1_791 + V0_799);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, V1_791, V0_799);
                    c.A2 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1, c.A2);
                    var S0_808 = c.S0;
                    // S0 is incremented after A1 has already taken the old value, so the calls see
                    // indexes 0 to 6 and the loop exits when S0 reaches 7.
                    c.S0 = (c.S0 + 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, S0_808);
                    c.RA = 0x801071F4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801053A8(c, m);
                    var S0_828 = c.S0;
                    c.V0 = ((int)c.S0 < 7 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 7, c.V0, S0_828);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                }
            }
            // Restores RA and S5 to S0 from the slots written in the prologue, then releases the
            // 48-byte frame so the caller gets its registers and stack pointer back.
            c.RA = mem.ReadU32((c.SP + 40));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 40), c.RA);
            c.S5 = mem.ReadU32((c.SP + 36));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 36), c.S5);
            c.S4 = mem.ReadU32((c.SP + 32));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 32), c.S4);
            c.S3 = mem.ReadU32((c.SP + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 28), c.S3);
            c.S2 = mem.ReadU32((c.SP + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24), c.S2);
            c.S1 = mem.ReadU32((c.SP + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20), c.S1);
            c.S0 = mem.ReadU32((c.SP + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16), c.S0);
            var SP_865 = c.SP;
            c.SP = (c.SP + 48);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, SP_865);
        }

        /// <summary>
        /// Uses the same hook pattern as _dma_isr but with slot 2443. A registered hook replaces
        /// the call completely; otherwise setIntrDMA_Orig runs with the same context and memory.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(2443)]
        public static void setIntrDMA(CpuContext c, IMemory m)
        {
            var __h = __HookSlots[2443];
            if (__h != null)
            {
                __h(c, m);
                return;
            }
            setIntrDMA_Orig(c, m);
        }
    }
}
