/*
 * Builds one object per entry of a pointer table and records a summary value in the word at
 * GP+0x10, working only through emulated MIPS registers and guest memory. After saving the
 * callee-saved registers and calling func_800701BC, it checks the word at 0x801144A4 and the flags
 * of the objects referenced at 0x80110D0C and 0x80110D10 to choose between two loops. Each loop
 * walks the pointer array at 0x80110CA0 up to the count at 0x8013DAE8. For each entry it picks a
 * branch from flag bits at offset 0x260, calls func_800A48C0 with a branch-specific constant,
 * passes that result and the entry to the matching AIHigh routine, and stores a pointer in the
 * parallel slot array at 0x8010D994. Counters kept in S2 and S4 decide the final value, and the
 * saved registers are then restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class nfs4_nfs4 {
    /// <summary>
    /// Takes all inputs from guest memory and registers and returns nothing in C#. On exit S0–S6,
    /// RA and SP hold their entry values again, so callers can rely on the callee-saved registers
    /// surviving the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AIHigh_StartUp__Fv_Orig(CpuContext c, IMemory memory) {
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // throws InvalidCastException here, before any register is touched.
        PSMemory ps = (PSMemory)memory;
        uint temp_s2;
        uint temp_s4;
        uint temp_s6;
        uint temp_s5;
        uint temp_s3;
        uint temp_s1;
        uint temp_s0;
        uint var_sp;
        // Starts true and is cleared by whichever check fails first; only when it survives both
        // checks does the first loop run, otherwise the second loop runs.
        bool btcMode = true;

        // var_sp keeps the old stack pointer only so the PGXP tracker can record the 48-byte
        // decrement as an addi on register 29.
        var_sp = c.SP;
        c.SP = c.SP - 48u;
        // Each PgxpCpu call mirrors the preceding emulated instruction when tracking is enabled,
        // using MIPS register numbers (29 is SP, 16–22 are S0–S6, 31 is RA).
        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)-48, c.SP, var_sp);
        // Frame layout is S0 at +16, S1 +20, S2 +24, S3 +28, S4 +32, S5 +36, S6 +40, RA +44; the
        // lowest 16 bytes are not written in this function.
        ps.WriteU32((c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)18, (c.SP + 24u), c.S2);
        // S2 is zeroed only after its old value is stored at SP+24; from here it counts the
        // objects that receive a running index in A2.
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move((int)18, (int)0, c.S2);
        ps.WriteU32((c.SP + 32u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)20, (c.SP + 32u), c.S4);
        // S4 starts at zero as well; in the first loop it counts entries whose flags have bit
        // 0x200, while the second loop reuses it as a pointer.
        c.S4 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move((int)20, (int)18, c.S4);
        // RA must be saved before the first call overwrites it, and it is reloaded from SP+44 in
        // the epilogue.
        ps.WriteU32((c.SP + 44u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)31, (c.SP + 44u), c.RA);
        ps.WriteU32((c.SP + 40u), c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)22, (c.SP + 40u), c.S6);
        ps.WriteU32((c.SP + 36u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)21, (c.SP + 36u), c.S5);
        ps.WriteU32((c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)19, (c.SP + 28u), c.S3);
        ps.WriteU32((c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)17, (c.SP + 20u), c.S1);
        ps.WriteU32((c.SP + 16u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)16, (c.SP + 16u), c.S0);
        // RA is loaded with the guest return address before each call so the callee sees the value
        // a MIPS jal would have left.
        c.RA = 0x8005B5B4;
        if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
        func_800701BC(c, memory);
        // V0 from func_800701BC is not used: it is overwritten by this address load.
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
        // Mode word at 0x801144A4, formed as 0x80110000 + 0x44A4.
        c.V1 = ps.ReadU32((c.V0 + 0x44A4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)3, (c.V0 + 0x44A4), c.V1);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
        // Only the values 1 and 5 keep btcMode set; any other value, for example 3, clears it and
        // sends control straight to the second loop.
        if (c.V1 == c.V0) {
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
        } else {
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
            if (c.V1 != c.V0) {
                // S3 is the loop index and must start at zero on every path, since both loops
                // compare it against the count.
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((int)19, (int)0, c.S3);
                btcMode = false;
            } else {
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move((int)19, (int)0, c.S3);
            }
        }
        if (btcMode) {
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
            // Loads the pointer stored at 0x80110D0C and then that object's flag word at +0x260,
            // the same offset the loops test for each entry.
            c.V0 = ps.ReadU32((c.V1 + 0x0D0C));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.V1 + 0x0D0C), c.V0);
            c.V0 = ps.ReadU32((c.V0 + 0x260));
            if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.V0 + 0x260), c.V0);
            temp_s2 = c.V0;
            c.V0 = c.V0 & 0x200;
            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)2, (ushort)0x200, c.V0, temp_s2);
            // Bit 0x200 in the first object's flags is enough to keep btcMode without consulting
            // the second pointer.
            if (c.V0 != 0u) {
                temp_s4 = c.V1;
                c.A0 = c.V1 + 0xD0C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)3, (short)0xD0C, c.A0, temp_s4);
            } else {
                temp_s5 = c.V1;
                c.A0 = c.V1 + 0xD0C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)3, (short)0xD0C, c.A0, temp_s5);
                c.V1 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((int)3, c.V1);
                // When the first object lacks bit 0x200, the word at 0x8013DAF4 (0x80140000 -
                // 0x250C) must equal 2 before the second pointer is consulted.
                c.V1 = ps.ReadU32((c.V1 - 0x250C));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)3, (c.V1 - 0x250C), c.V1);
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                if (c.V1 != c.V0) {
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)19, (int)0, c.S3);
                    btcMode = false;
                } else {
                    c.S3 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)19, (int)0, c.S3);
                    // A0 still holds 0x80110D0C, so A0+4 reads the second pointer at 0x80110D10.
                    c.V0 = ps.ReadU32((c.A0 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.A0 + 4), c.V0);
                    c.V0 = ps.ReadU32((c.V0 + 0x260));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.V0 + 0x260), c.V0);
                    temp_s6 = c.V0;
                    c.V0 = c.V0 & 0x200;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)2, (ushort)0x200, c.V0, temp_s6);
                    // Example: mode word 5, first flags without 0x200, word at 0x8013DAF4 equal to
                    // 2 and second flags with 0x200 keeps btcMode; clearing that last bit drops to
                    // the second loop.
                    if (c.V0 == 0u) {
                        btcMode = false;
                    }
                }
            }
        }
        if (btcMode) {
            c.S3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)19, (int)0, c.S3);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
            temp_s3 = c.V0;
            // S5 walks the pointer array at 0x80110CA0, advancing four bytes per entry in step
            // with the index S3.
            c.S5 = c.V0 + 0xCA0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)21, (int)2, (short)0xCA0, c.S5, temp_s3);
            while (true) {
                // Polled once per pass before the bound is reread, so the runtime's interrupt
                // handling gets a turn on every iteration of this loop.
                Interrupts.Poll(c, memory);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                // The count at 0x8013DAE8 (0x80140000 - 0x2518) is reread on every pass, so a
                // change made by any callee takes effect at the next bound check.
                c.V0 = ps.ReadU32((c.V0 - 0x2518));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.V0 - 0x2518), c.V0);
                temp_s1 = c.S3;
                temp_s0 = c.V0;
                // Signed comparison: a count of zero or a negative count (as int) ends the loop
                // before any entry is processed.
                c.V0 = ((int)temp_s1 < (int)temp_s0) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, (int)19, (int)2, c.V0, temp_s1, temp_s0);
                if (c.V0 == 0u) {
                    temp_s2 = c.S3;
                    c.V1 = c.S3 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll((int)3, (int)19, (int)2, c.V1, temp_s2);
                    break;
                }
                temp_s4 = c.S3;
                c.V1 = c.S3 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll((int)3, (int)19, (int)2, c.V1, temp_s4);
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                // S1 holds the current entry pointer and is passed as the second argument (A1) to
                // whichever AIHigh routine is chosen.
                c.S1 = ps.ReadU32(c.S5);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, c.S5, c.S1);
                temp_s6 = c.V0;
                // 0x80110000 - 0x266C gives 0x8010D994, the base of the slot array that receives
                // one pointer per entry.
                c.V0 = c.V0 - 0x266C;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)-9836, c.V0, temp_s6);
                c.A0 = ps.ReadU32((c.S1 + 0x260));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)4, (c.S1 + 0x260), c.A0);
                temp_s3 = c.V1;
                temp_s5 = c.V0;
                // Slot address is 0x8010D994 + 4*i; for index 3 that is 0x8010D9A0. It lives in S6
                // so it survives the calls below.
                c.S6 = temp_s3 + temp_s5;
                if (Pgxp.CpuTracking) PgxpCpu.Add((int)22, (int)3, (int)2, c.S6, temp_s3, temp_s5);
                temp_s6 = c.A0;
                c.V0 = c.A0 & 0x200;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)0x200, c.V0, temp_s6);
                // Bits are tested in the order 0x200, 4, 8, 0x10, 0x20, and the first one set
                // selects the branch; flags 0x204 take this branch, and flags 0x18 take the bit-8
                // branch.
                if (c.V0 != 0u) {
                    temp_s0 = c.A0;
                    c.V0 = c.A0 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)4, c.V0, temp_s0);
                    // Each branch passes its own constant in A0 to func_800A48C0; the V0 it
                    // returns becomes the first argument of the following AIHigh call.
                    c.A0 = 0x8C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                    c.RA = 0x8005B66C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                    func_800A48C0(c, memory);
                    // A2 receives S2 before the increment, so the first indexed object gets 0 and
                    // the next gets 1; the bit-0x20 branch draws from the same counter.
                    c.A2 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)6, (int)18, c.A2);
                    temp_s2 = c.S2;
                    c.S2 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)18, (int)18, (short)1, c.S2, temp_s2);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                    c.RA = 0x8005B680;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                    // In this branch the slot receives the V0 returned by this call, not the
                    // func_800A48C0 result.
                    __19AIHigh_BTC_HumanCopP8Car_tObji(c, memory);
                    c.S0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                } else {
                    temp_s1 = c.A0;
                    c.V0 = c.A0 & 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)4, c.V0, temp_s1);
                    if (c.V0 != 0u) {
                        temp_s5 = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)8, c.V0, temp_s5);
                        // Branch for bit 4 without 0x200: func_800A48C0 is called with 0x88, and
                        // its result is kept in S0 because the fields below are written through it
                        // after the next call.
                        c.A0 = 0x88;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                        c.RA = 0x8005B698;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        func_800A48C0(c, memory);
                        c.S0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)16, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                        c.RA = 0x8005B6A8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        __16AIHigh_BasicPerpP8Car_tObj(c, memory);
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                        temp_s6 = c.V0;
                        c.V0 = c.V0 + 0x559C;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0x559C, c.V0, temp_s6);
                        // The word at +0x14 is written twice: 0x8005559C here, then 0x80055790
                        // below, so the value left after this branch is 0x80055790.
                        ps.WriteU32((c.S0 + 0x14), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.S0 + 0x14), c.V0);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                        // Field +0x7C is set to 1 and the words at +0x80 and +0x84 are zeroed
                        // next, all after the call has returned.
                        ps.WriteU32((c.S0 + 0x7C), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.S0 + 0x7C), c.V0);
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                        temp_s1 = c.V0;
                        c.V0 = c.V0 + 0x5790;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0x5790, c.V0, temp_s1);
                        ps.WriteU32((c.S0 + 0x80), 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, (c.S0 + 0x80), 0u);
                        ps.WriteU32((c.S0 + 0x84), 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, (c.S0 + 0x84), 0u);
                        // This second store must stay after the first one; reversing them would
                        // leave 0x8005559C at +0x14.
                        ps.WriteU32((c.S0 + 0x14), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.S0 + 0x14), c.V0);
                    } else {
                        temp_s4 = c.A0;
                        c.V0 = c.A0 & 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)8, c.V0, temp_s4);
                        if (c.V0 != 0u) {
                            temp_s5 = c.A0;
                            c.V0 = c.A0 & 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)0x10, c.V0, temp_s5);
                            // Branch for bit 8: func_800A48C0 is called with 0xAC and the slot
                            // receives what the AIHigh_BTC_AIPerp call returns; no index is drawn
                            // from S2.
                            c.A0 = 0xAC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                            c.RA = 0x8005B6E0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                            func_800A48C0(c, memory);
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                            c.RA = 0x8005B6EC;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                            __17AIHigh_BTC_AIPerpP8Car_tObj(c, memory);
                            c.S0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                        } else {
                            temp_s0 = c.A0;
                            c.V0 = c.A0 & 0x10;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)0x10, c.V0, temp_s0);
                            if (c.V0 != 0u) {
                                temp_s6 = c.A0;
                                c.V0 = c.A0 & 0x20;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)0x20, c.V0, temp_s6);
                                // Branch for bit 0x10: func_800A48C0 is called with 0x24, the same
                                // constant the second loop uses for this bit.
                                c.A0 = 0x24;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                                c.RA = 0x8005B704;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                func_800A48C0(c, memory);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                                c.RA = 0x8005B710;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                __14AIHigh_TrafficP8Car_tObj(c, memory);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                            } else {
                                temp_s1 = c.A0;
                                c.V0 = c.A0 & 0x20;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)4, (ushort)0x20, c.V0, temp_s1);
                                if (c.V0 != 0u) {
                                    // Branch for bit 0x20: func_800A48C0 is called with 0x7C and,
                                    // like the 0x200 branch, it consumes the next index from S2.
                                    c.A0 = 0x7C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                                    c.RA = 0x8005B728;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                    func_800A48C0(c, memory);
                                    c.A2 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)6, (int)18, c.A2);
                                    temp_s3 = c.S2;
                                    c.S2 = c.S2 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)18, (int)18, (short)1, c.S2, temp_s3);
                                    c.A0 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                                    c.RA = 0x8005B73C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                    __18AIHigh_BTC_WingmanP8Car_tObji(c, memory);
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                                } else {
                                    // Fallback when none of the five bits is set: func_800A48C0 is
                                    // called with 0x18, the Base call receives S0, and +0x14 is
                                    // then set to 0x800555BC.
                                    c.A0 = 0x18;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                                    c.RA = 0x8005B74C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                    func_800A48C0(c, memory);
                                    c.S0 = c.V0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                                    c.A0 = c.S0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)16, c.A0);
                                    c.A1 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                                    c.RA = 0x8005B75C;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                    __11AIHigh_BaseP8Car_tObj(c, memory);
                                    c.V0 = 0x80050000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                                    temp_s4 = c.V0;
                                    c.V0 = c.V0 + 0x55BC;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)2, (int)2, (short)0x55BC, c.V0, temp_s4);
                                    ps.WriteU32((c.S0 + 0x14), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.S0 + 0x14), c.V0);
                                }
                            }
                        }
                    }
                }
                // Stores S0 into the slot for this index; depending on the branch, S0 is either
                // the AIHigh call's return value or the func_800A48C0 result.
                ps.WriteU32(c.S6, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)16, c.S6, c.S0);
                // Flags are reread after the calls above, so the S4 count reflects the flag word
                // as it stands once this entry's object has been built.
                c.V0 = ps.ReadU32((c.S1 + 0x260));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.S1 + 0x260), c.V0);
                temp_s5 = c.V0;
                c.V0 = c.V0 & 0x200;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)2, (ushort)0x200, c.V0, temp_s5);
                // S4 counts entries with bit 0x200; for example, two such entries in the table
                // leave S4 at 2.
                if (c.V0 != 0u) {
                    temp_s1 = c.S4;
                    c.S4 = c.S4 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)20, (int)20, (short)1, c.S4, temp_s1);
                }
                temp_s6 = c.S5;
                // The pointer cursor and the index advance together, so after i passes S5 points
                // at 0x80110CA0 + 4*i.
                c.S5 = c.S5 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)21, (int)21, (short)4, c.S5, temp_s6);
                temp_s0 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)19, (int)19, (short)1, c.S3, temp_s0);
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
            // Result from the counters: S4 == 2 gives 3; S4 == 1 gives 4 when S2 is also 1 and 2
            // otherwise; any other S4, including 0, gives 2.
            if (c.S4 != c.V0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                if (c.S4 != c.V0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                } else {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                    // Example: one 0x200 entry and no 0x20 entries leaves S2 at 1, so 4 is
                    // written; one of each makes S2 equal to 2, so 2 is written.
                    if (c.S2 == c.S4) {
                        c.V0 = 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                    }
                }
                // The chosen value goes to the word at GP+0x10, so GP must already point at the
                // intended global area when this runs.
                ps.WriteU32((c.GP + 0x10), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.GP + 0x10), c.V0);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                // The first load of 1 is superseded at once; S4 == 2 always stores 3, regardless
                // of S2.
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                ps.WriteU32((c.GP + 0x10), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.GP + 0x10), c.V0);
            }
        } else {
            // Second path: S3 is zero on every route here, so this also resets the index counter
            // S2 to zero.
            c.S2 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move((int)18, (int)19, c.S2);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
            temp_s2 = c.V0;
            // S6 keeps the constant 0x800555BC for the fallback branch; it is the same value the
            // first loop's fallback writes at +0x14.
            c.S6 = c.V0 + 0x55BC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)22, (int)2, (short)0x55BC, c.S6, temp_s2);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
            temp_s4 = c.V0;
            // Here S5 is the slot cursor starting at 0x8010D994, and S4 is the entry cursor at
            // 0x80110CA0, so S4 plays a different role than in the first loop.
            c.S5 = c.V0 - 0x266C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)21, (int)2, (short)-9836, c.S5, temp_s4);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
            temp_s5 = c.V0;
            c.S4 = c.V0 + 0xCA0;
            if (Pgxp.CpuTracking) PgxpCpu.Addi((int)20, (int)2, (short)0xCA0, c.S4, temp_s5);
            while (true) {
                // Same per-pass polling and reread bound as the first loop; a count of zero or
                // below exits at once.
                Interrupts.Poll(c, memory);
                c.V0 = 0x80140000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
                c.V0 = ps.ReadU32((c.V0 - 0x2518));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)2, (c.V0 - 0x2518), c.V0);
                temp_s6 = c.S3;
                temp_s3 = c.V0;
                c.V0 = ((int)temp_s6 < (int)temp_s3) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt((int)2, (int)19, (int)2, c.V0, temp_s6, temp_s3);
                if (c.V0 == 0u) {
                    break;
                }
                // The entry's flag word is loaded into V1 and tested in the order 4, 8, 0x10,
                // 0x20; bit 0x200 is not examined in this loop, so flags 0x204 take the bit-4
                // branch.
                c.S1 = ps.ReadU32(c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, c.S4, c.S1);
                c.V1 = ps.ReadU32((c.S1 + 0x260));
                if (Pgxp.CpuTracking) PgxpCpu.Lw((int)3, (c.S1 + 0x260), c.V1);
                temp_s0 = c.V1;
                c.V0 = c.V1 & 4;
                if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)4, c.V0, temp_s0);
                if (c.V0 != 0u) {
                    temp_s2 = c.V1;
                    c.V0 = c.V1 & 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)8, c.V0, temp_s2);
                    // Bit 4: func_800A48C0 is called with 0xB0, and the slot receives the V0
                    // returned by AIHigh_Human.
                    c.A0 = 0xB0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                    c.RA = 0x8005B830;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                    func_800A48C0(c, memory);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                    c.RA = 0x8005B83C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                    __12AIHigh_HumanP8Car_tObj(c, memory);
                    ps.WriteU32(c.S5, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.S5, c.V0);
                } else {
                    temp_s1 = c.V1;
                    c.V0 = c.V1 & 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)8, c.V0, temp_s1);
                    if (c.V0 != 0u) {
                        temp_s2 = c.V1;
                        c.V0 = c.V1 & 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)0x10, c.V0, temp_s2);
                        // Bit 8 without 4: func_800A48C0 is called with 0xC0, and the
                        // AIHigh_Opponent return value is stored in the slot.
                        c.A0 = 0xC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                        c.RA = 0x8005B854;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        func_800A48C0(c, memory);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                        c.RA = 0x8005B860;
                        if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                        __15AIHigh_OpponentP8Car_tObj(c, memory);
                        ps.WriteU32(c.S5, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.S5, c.V0);
                    } else {
                        temp_s0 = c.V1;
                        c.V0 = c.V1 & 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)0x10, c.V0, temp_s0);
                        if (c.V0 != 0u) {
                            temp_s2 = c.V1;
                            c.V0 = c.V1 & 0x20;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)0x20, c.V0, temp_s2);
                            // Bit 0x10: func_800A48C0 is called with 0x24, and the AIHigh_Traffic
                            // return value is stored in the slot.
                            c.A0 = 0x24;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                            c.RA = 0x8005B878;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                            func_800A48C0(c, memory);
                            c.A0 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                            c.RA = 0x8005B884;
                            if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                            __14AIHigh_TrafficP8Car_tObj(c, memory);
                            ps.WriteU32(c.S5, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.S5, c.V0);
                        } else {
                            temp_s1 = c.V1;
                            c.V0 = c.V1 & 0x20;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi((int)2, (int)3, (ushort)0x20, c.V0, temp_s1);
                            if (c.V0 != 0u) {
                                // Bit 0x20: func_800A48C0 is called with 0x6C, and the next index
                                // from S2 goes in A2; S2 ends the loop equal to the number of such
                                // entries.
                                c.A0 = 0x6C;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                                c.RA = 0x8005B89C;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                func_800A48C0(c, memory);
                                c.A2 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)6, (int)18, c.A2);
                                temp_s3 = c.S2;
                                c.S2 = c.S2 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)18, (int)18, (short)1, c.S2, temp_s3);
                                c.A0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)2, c.A0);
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                                c.RA = 0x8005B8B0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                __10AIHigh_CopP8Car_tObji(c, memory);
                                ps.WriteU32(c.S5, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.S5, c.V0);
                            } else {
                                // Fallback when none of the four bits is set: the func_800A48C0
                                // result is kept in S0 so that +0x14 can be set and the same
                                // pointer stored in the slot.
                                c.A0 = 0x18;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)4, c.A0);
                                c.RA = 0x8005B8C0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                func_800A48C0(c, memory);
                                c.S0 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)2, c.S0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)4, (int)16, c.A0);
                                c.A1 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)17, c.A1);
                                c.RA = 0x8005B8D0;
                                if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
                                __11AIHigh_BaseP8Car_tObj(c, memory);
                                ps.WriteU32((c.S0 + 0x14), c.S6);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)22, (c.S0 + 0x14), c.S6);
                                // Unlike the other branches here, the slot receives the
                                // func_800A48C0 result rather than the value returned by the Base
                                // call.
                                c.V0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move((int)2, (int)16, c.V0);
                                ps.WriteU32(c.S5, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, c.S5, c.V0);
                            }
                        }
                    }
                }
                // Both cursors advance four bytes and the index by one, keeping slot i paired with
                // entry i.
                temp_s4 = c.S5;
                c.S5 = c.S5 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)21, (int)21, (short)4, c.S5, temp_s4);
                temp_s5 = c.S4;
                c.S4 = c.S4 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)20, (int)20, (short)4, c.S4, temp_s5);
                temp_s2 = c.S3;
                c.S3 = c.S3 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi((int)19, (int)19, (short)1, c.S3, temp_s2);
            }
            // Signed test on S2: the word at GP+0x10 becomes 1 if at least one entry took the
            // bit-0x20 branch, and 0 otherwise.
            if ((int)c.S2 <= 0) {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                ps.WriteU32((c.GP + 0x10), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, (c.GP + 0x10), 0u);
            } else {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
                ps.WriteU32((c.GP + 0x10), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw((int)2, (c.GP + 0x10), c.V0);
            }
        }
        // Epilogue reloads RA and S6–S0 from the same offsets used in the prologue, so every
        // callee-saved register the loops changed is put back.
        c.RA = ps.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)31, (c.SP + 44), c.RA);
        c.S6 = ps.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)22, (c.SP + 40), c.S6);
        c.S5 = ps.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)21, (c.SP + 36), c.S5);
        c.S4 = ps.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)20, (c.SP + 32), c.S4);
        c.S3 = ps.ReadU32((c.SP + 28));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)19, (c.SP + 28), c.S3);
        c.S2 = ps.ReadU32((c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)18, (c.SP + 24), c.S2);
        c.S1 = ps.ReadU32((c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, (c.SP + 20), c.S1);
        c.S0 = ps.ReadU32((c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw((int)16, (c.SP + 16), c.S0);
        var_sp = c.SP;
        // SP is raised by 48 only after all reloads, because every reload addresses the frame
        // relative to the lowered SP.
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)48, c.SP, var_sp);
    }
}
