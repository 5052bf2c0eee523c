/*
 * Runs one step of a pause-menu routine written as MIPS-style register code. It builds a 48-byte
 * guest stack frame and turns the first input query that reports nonzero into a button mask. It
 * passes that mask to a handler taken from the table of the object whose pointer is at GP+6284,
 * and the handler can leave an action code in the stack slot at SP+16. Code 6, or any code with
 * bit 8 set (which is turned into 6), pushes the current pointer onto a word array at a fixed
 * address and switches to another object; code 7 pops back, with GP+6280 holding the depth. When
 * the code is zero, or after a push or pop, func_8009EEAC and MPause_ControllerLogic__Fv run and
 * V0 returns 0; otherwise V0 carries a nonzero result.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Reads its inputs from the registers already in c and from shared guest words at GP
        /// offsets. It returns in V0: 0 whenever the controller step runs, 1 when a pop is asked
        /// for at depth zero or below, and otherwise the action code left at SP+16. S0, S1 and RA
        /// are saved in the frame and restored before returning, so the caller sees them unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void MPause_Logic__Fv_Orig(CpuContext c, IMemory m)
        {
            // Writes go through the PSMemory view and most reads through the IMemory interface;
            // both are the same object, so they address the same guest memory.
            var mem = (PSMemory)m;
            // Cleared only when none of the seven input queries reports nonzero, which leaves the
            // mask slot at SP+24 holding the zero written in the prologue.
            bool storeButton = true;
            // Cleared when the final action code is nonzero and neither 6 nor 7, or when a pop is
            // asked for at depth zero or below; those paths skip both controller calls and return
            // the code in V0.
            bool runController = true;
            uint firstTick = unchecked((uint)(int)c.GP + 6284u);
            // A0 gets the word at GP+6284 before the frame is built; it is the first argument of
            // the Debounce__6tPMenu call below.
            c.A0 = unchecked(m.ReadU32((uint)firstTick));
            // Each step is mirrored to PgxpCpu when tracking is on, naming MIPS registers by
            // number, e.g. 4 = A0, 16 = S0, 29 = SP, 31 = RA.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
            uint currentFrame = c.SP;
            // Allocates 48 bytes of guest stack. SP+16 holds the action code, SP+20 a pointer used
            // by a push, SP+24 the button mask, and SP+32 to SP+40 the saved registers.
            c.SP = unchecked((uint)((int)(uint)(c.SP) + -48));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, currentFrame);
            // RA, S1 and S0 are saved because this routine overwrites them with return addresses
            // and intermediate values; the epilogue reloads them from these slots.
            mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 40u), unchecked(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, unchecked((uint)(int)c.SP + 40u), c.RA);
            mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 36u), unchecked(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, unchecked((uint)(int)c.SP + 36u), c.S1);
            mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 32u), unchecked(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, unchecked((uint)(int)c.SP + 32u), c.S0);
            // Zeroes the mask slot, so when no query answers, the mask check below sees zero and
            // the handler is not called.
            mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 24u), unchecked((uint)(int)0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.SP + 24u), 0u);
            // RA is set to the guest return address before each direct call, as a MIPS jal would
            // leave it.
            c.RA = 2148135596u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The V0 result is kept in S0 and passed as A1 to the third and fourth input queries.
            Debounce__6tPMenu(c, m);
            c.A0 = unchecked((uint)(int)5);
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = unchecked((uint)(int)1);
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.S0 = unchecked(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
            c.RA = 2148135612u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The chain of queries runs in the order (5,1), (1,1), (2,1), (3,S0), (4,S0), (6,1),
            // (24,1) as (A0, A1) and stops at the first nonzero result. That query picks the mask
            // 2, 512, 1024, 2048, 4096, 8192 or 16; e.g. if the first two return zero and query 2
            // answers, the mask is 1024.
            Input_Interface__FUli(c, m);
            if ((uint)(c.V0) != (uint)(0u))
            {
                // V0 is set in both arms because the mask depends only on which query answered,
                // not on the value it returned.
                c.V0 = unchecked((uint)(int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = unchecked((uint)(int)2);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = unchecked((uint)(int)1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // A1 copies the 1 just put in A0, so this query is (1,1).
                c.A1 = unchecked(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                c.RA = 2148135632u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Input_Interface__FUli(c, m);
                if ((uint)(c.V0) != (uint)(0u))
                {
                    c.V0 = unchecked((uint)(int)512);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = unchecked((uint)(int)512);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = unchecked((uint)(int)2);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A1 = unchecked((uint)(int)1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148135652u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Input_Interface__FUli(c, m);
                    if ((uint)(c.V0) != (uint)(0u))
                    {
                        c.V0 = unchecked((uint)(int)1024);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = unchecked((uint)(int)1024);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A0 = unchecked((uint)(int)3);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        // The third and fourth queries take the Debounce result in A1 instead of a
                        // constant 1.
                        c.A1 = unchecked(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 2148135672u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Input_Interface__FUli(c, m);
                        if ((uint)(c.V0) != (uint)(0u))
                        {
                            c.V0 = unchecked((uint)(int)2048);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                        else
                        {
                            c.V0 = unchecked((uint)(int)2048);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = unchecked((uint)(int)4);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A1 = unchecked(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 2148135692u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Input_Interface__FUli(c, m);
                            if ((uint)(c.V0) != (uint)(0u))
                            {
                                c.V0 = unchecked((uint)(int)4096);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = unchecked((uint)(int)4096);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = unchecked((uint)(int)6);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                c.A1 = unchecked((uint)(int)1);
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.RA = 2148135712u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                Input_Interface__FUli(c, m);
                                if ((uint)(c.V0) != (uint)(0u))
                                {
                                    c.V0 = unchecked((uint)(int)8192);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                }
                                else
                                {
                                    c.V0 = unchecked((uint)(int)8192);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.A0 = unchecked((uint)(int)24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                    c.A1 = unchecked((uint)(int)1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                    c.RA = 2148135732u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    Input_Interface__FUli(c, m);
                                    if ((uint)(c.V0) != (uint)(0u))
                                    {
                                        c.V0 = unchecked((uint)(int)16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = unchecked((uint)(int)16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // No query answered: the 16 placed in V0 is never stored,
                                        // so the mask slot stays zero.
                                        storeButton = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (storeButton)
            {
                // Stores the chosen mask where the handler can reach it through A1 = SP+24.
                mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 24u), unchecked(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.SP + 24u), c.V0);
            }
            // A nonzero signed halfword at GP+6276, the offset written at the end of the
            // item-change path below, suppresses input handling for this call. The action code is
            // zeroed and GP+3328 is set to 1, so the controller step still runs and the call
            // returns 0.
            c.V0 = unchecked((uint)(short)mem.ReadU16((uint)(int)unchecked((uint)(int)c.GP + 6276u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(int)c.GP + 6276u), c.V0);
            if ((uint)(c.V0) != (uint)(0u))
            {
                mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 16u), unchecked((uint)(int)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.SP + 16u), 0u);
                c.V0 = unchecked((uint)(int)1);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3328u), unchecked(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.GP + 3328u), c.V0);
            }
            else
            {
                mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 16u), unchecked((uint)(int)0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.SP + 16u), 0u);
                // With no offset pending, the stored mask decides between calling the handler and
                // only updating the GP+3328 flag.
                c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 24u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.SP + 24u), c.V0);
                if ((uint)(c.V0) == (uint)(0u))
                {
                    uint addiPgxp = c.SP;
                    c.A1 = unchecked((uint)((int)(uint)(c.SP) + (int)(short)24));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, addiPgxp);
                    c.V0 = unchecked((uint)(int)2148794368);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Word at a fixed absolute address; when it is nonzero, GP+3328 is set to 1
                    // and the GP+3292 check is skipped.
                    c.V0 = unchecked(m.ReadU32(unchecked(c.V0 - 6704u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked(c.V0 - 6704u), c.V0);
                    if ((uint)(c.V0) != (uint)(0u))
                    {
                        c.V0 = unchecked((uint)(int)1);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3328u), unchecked(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.GP + 3328u), c.V0);
                    }
                    else
                    {
                        // With that word zero, GP+3292 decides. Zero clears GP+3328; nonzero sets
                        // GP+3328 to 1 and clears GP+3292, so the next call under the same
                        // conditions clears GP+3328 again.
                        c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 3292u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.GP + 3292u), c.V0);
                        if ((uint)(c.V0) == (uint)(0u))
                        {
                            c.V0 = unchecked((uint)(int)1);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3328u), unchecked((uint)(int)0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.GP + 3328u), 0u);
                        }
                        else
                        {
                            c.V0 = unchecked((uint)(int)1);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3328u), unchecked(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.GP + 3328u), c.V0);
                            mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3292u), unchecked((uint)(int)0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.GP + 3292u), 0u);
                        }
                    }
                }
                else
                {
                    uint addiPgxp = c.SP;
                    // A1 and A2 point at the mask slot and the action-code slot. The handler can
                    // therefore read the mask and leave a code at SP+16, which was just zeroed and
                    // is read back after the call.
                    c.A1 = unchecked((uint)((int)(uint)(c.SP) + (int)(short)24));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)24, c.A1, addiPgxp);
                    c.V0 = unchecked((uint)(int)1);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // V1 is the object pointer at GP+6284, and GP+3328 is set to 1 on this path
                    // too.
                    c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.GP + 6284u), c.V1);
                    uint addiPgxp1 = c.SP;
                    c.A2 = unchecked((uint)((int)(uint)(c.SP) + (int)(short)16));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, addiPgxp1);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 3328u), unchecked(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.GP + 3328u), c.V0);
                    // The object's table pointer sits at offset 80. Its entry here gives a signed
                    // halfword at +24 that is added to the object pointer to form A0, and the
                    // address at +28 that is called.
                    c.A3 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.V1 + 80u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, unchecked((uint)(int)c.V1 + 80u), c.A3);
                    // S0 keeps the object's first word from before the handler, so its low
                    // halfword can be compared with the value afterwards.
                    c.S0 = unchecked(m.ReadU32((uint)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.V1, c.S0);
                    c.A0 = unchecked((uint)(short)m.ReadU16((uint)(int)unchecked((uint)(int)c.A3 + 24u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, unchecked((uint)(int)c.A3 + 24u), c.A0);
                    c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.A3 + 28u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.A3 + 28u), c.V0);
                    // pgxp add
                    uint pgxpAddV1 = c.V1;
                    uint pgxpAddA0 = c.A0;
                    c.A0 = unchecked((uint)((int)(uint)(c.V1) + (int)(int)(uint)(c.A0)));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, pgxpAddV1, pgxpAddA0);
                    c.RA = 2148135820u;
                    // Calls the handler at the guest address in V0 through Dispatcher.Call; RA is
                    // set first to the address that follows.
                    Dispatcher.Call(c, m, c.V0);
                    // GP+6284 is reloaded because A0 is not kept across the call.
                    c.A0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
                    uint pgxpSll16 = c.S0;
                    // Shifting left 16 and then arithmetically right 16 sign-extends the saved low
                    // halfword, e.g. 0x0001FFFF becomes -1. The result is compared with the signed
                    // halfword now at the start of the object.
                    c.S0 = unchecked((uint)(c.S0 << 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, pgxpSll16);
                    c.S1 = unchecked((uint)(short)m.ReadU16((uint)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(17, c.A0, c.S1);
                    uint pgxpSra = c.S0;
                    c.A1 = unchecked((uint)(((int)(c.S0)) >> 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 16, 16, c.A1, pgxpSra);
                    // New offsets are computed only when that halfword changed; otherwise GP+6276
                    // and GP+6278 keep their previous values.
                    if ((uint)(c.A1) != (uint)(c.S1))
                    {
                        c.RA = 2148135852u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The first call passes A0 = the object from GP+6284 and A1 = the old
                        // halfword; its result n1 feeds the offset.
                        ItemEnabledNum__6tPMenui(c, m);
                        c.A1 = unchecked(c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        uint pgxpSll2 = c.V0;
                        // The steps that follow form S0 = ((n1*2 + n1) << 2) + n1 + 106 = 13*n1 +
                        // 106; e.g. n1 = 2 gives 132.
                        c.S0 = unchecked((uint)(c.V0 << 1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 2, 1, c.S0, pgxpSll2);
                        // pgxp add
                        uint pgxpAddS0 = c.S0;
                        uint pgxpAddV0 = c.V0;
                        c.S0 = unchecked((uint)((int)(uint)(c.S0) + (int)(int)(uint)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, pgxpAddS0, pgxpAddV0);
                        uint pgxpSll = c.S0;
                        c.S0 = unchecked((uint)(c.S0 << 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, pgxpSll);
                        // pgxp add
                        uint pgxpAddS01 = c.S0;
                        uint pgxpAddV01 = c.V0;
                        c.S0 = unchecked((uint)((int)(uint)(c.S0) + (int)(int)(uint)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, pgxpAddS01, pgxpAddV01);
                        // A0 is reloaded for the second call, which gets the new halfword in A1
                        // and returns n2.
                        c.A0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
                        uint addiPgxp2 = c.S0;
                        c.S0 = unchecked((uint)((int)(uint)(c.S0) + (int)(short)106));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)106, c.S0, addiPgxp2);
                        c.RA = 2148135884u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        ItemEnabledNum__6tPMenui(c, m);
                        c.A1 = unchecked((uint)(int)1717960704);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                        uint pgxpOriA1 = c.A1;
                        // A1 becomes 0x66666667, built from its upper half 0x6666 and lower half
                        // 0x6667.
                        c.A1 = unchecked((uint)(c.A1 | (uint)26215));
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, (ushort)26215, c.A1, pgxpOriA1);
                        uint pgxpSll1 = c.V0;
                        // The same steps give V1 = 13*n2 + 106; e.g. n2 = 4 gives 158.
                        c.V1 = unchecked((uint)(c.V0 << 1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, pgxpSll1);
                        // pgxp add
                        uint pgxpAddV11 = c.V1;
                        uint pgxpAddV02 = c.V0;
                        c.V1 = unchecked((uint)((int)(uint)(c.V1) + (int)(int)(uint)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxpAddV11, pgxpAddV02);
                        uint pgxpSll3 = c.V1;
                        c.V1 = unchecked((uint)(c.V1 << 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, pgxpSll3);
                        // pgxp add
                        uint pgxpAddV12 = c.V1;
                        uint pgxpAddV03 = c.V0;
                        c.V1 = unchecked((uint)((int)(uint)(c.V1) + (int)(int)(uint)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxpAddV12, pgxpAddV03);
                        // pgxp addi
                        uint addiPgxp3 = c.V1;
                        c.V1 = unchecked((uint)((int)(uint)(c.V1) + (int)(short)106));
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)106, c.V1, addiPgxp3);
                        uint pgxpSubSub = c.V1;
                        uint pgxpSubSub1 = c.S0;
                        // A0 = V1 - S0 = 13*(n2 - n1), since the 106 terms cancel; with n1 = 2 and
                        // n2 = 4 this is 26.
                        c.A0 = unchecked((uint)((int)(uint)(c.V1) - (int)(int)(uint)(c.S0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 3, 16, c.A0, pgxpSubSub, pgxpSubSub1);
                        // 64-bit multiplication split into {lo, hi}
                        long prodS = ((long)(int)c.A0 * (long)(int)c.A1);
                        c.LO = unchecked((uint)prodS);
                        c.HI = unchecked((uint)(prodS >> 32));
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 5, c.HI, c.LO, c.A0, c.A1, true);
                        // pgxp sub
                        uint pgxpSubS0 = c.S0;
                        uint pgxpSubV1 = c.V1;
                        // S0 = 13*(n1 - n2), e.g. -26, is stored as the halfword at GP+6276. While
                        // it stays nonzero, the check at the top of this routine skips input
                        // handling.
                        c.S0 = unchecked((uint)((int)(uint)(c.S0) - (int)(int)(uint)(c.V1)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 3, c.S0, pgxpSubS0, pgxpSubV1);
                        uint pgxpSraA0 = c.A0;
                        // The sign of the product operand, as 0 or -1, is subtracted below to turn
                        // the floor from the shift into rounding toward zero.
                        c.A0 = unchecked((uint)(((int)(c.A0)) >> 31));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, pgxpSraA0);
                        mem.WriteU16((uint)(int)unchecked((uint)(int)c.GP + 6276u), unchecked((ushort)(c.S0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, unchecked((uint)(int)c.GP + 6276u), c.S0);
                        c.T0 = unchecked(c.HI);
                        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                        uint pgxpSra1 = c.T0;
                        c.V0 = unchecked((uint)(((int)(c.T0)) >> 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 2, c.V0, pgxpSra1);
                        // pgxp sub
                        uint pgxpSubV0 = c.V0;
                        uint pgxpSubA0 = c.A0;
                        c.V0 = unchecked((uint)((int)(uint)(c.V0) - (int)(int)(uint)(c.A0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, pgxpSubV0, pgxpSubA0);
                        // GP+6278 gets 13*(n2 - n1)/10, e.g. 2 for n1 = 2 and n2 = 4.
                        mem.WriteU16((uint)(int)unchecked((uint)(int)c.GP + 6278u), unchecked((ushort)(c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, unchecked((uint)(int)c.GP + 6278u), c.V0);
                    }
                }
            }
            // The action code decides what follows; zero leaves runController set, so the
            // controller step runs.
            c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 16u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.SP + 16u), c.V0);
            if ((uint)(c.V0) == (uint)(0u))
            {
                uint pgxpAndV0 = c.V0;
                c.V0 = unchecked((uint)(c.V0 & (uint)256));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)256, c.V0, pgxpAndV0);
            }
            else
            {
                uint pgxpAndV0 = c.V0;
                c.V0 = unchecked((uint)(c.V0 & (uint)256));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)256, c.V0, pgxpAndV0);
                // Bit 8 set: the code is rewritten as a push whose target comes from the current
                // object.
                if ((uint)(c.V0) != (uint)(0u))
                {
                    c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.GP + 6284u), c.V1);
                    // The object's first word indexes a word array that starts at its offset 8,
                    // e.g. index 3 reads offset 20. The word at +4 of the chosen entry is stored
                    // at [GP+3332]+720.
                    c.V0 = unchecked(m.ReadU32((uint)c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                    uint pgxpSll = c.V0;
                    c.V0 = unchecked((uint)(c.V0 << 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, pgxpSll);
                    // pgxp add
                    uint pgxpAddV1 = c.V1;
                    uint pgxpAddV0 = c.V0;
                    c.V1 = unchecked((uint)((int)(uint)(c.V1) + (int)(int)(uint)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, pgxpAddV1, pgxpAddV0);
                    c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.V1 + 8u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.V1 + 8u), c.V0);
                    c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 3332u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.GP + 3332u), c.V1);
                    c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.V0 + 4u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.V0 + 4u), c.V0);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.V1 + 720u), unchecked(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.V1 + 720u), c.V0);
                    // The low byte of the action code goes to [GP+3332]+768, and +772 is zeroed.
                    // The byte load is not mirrored, so the tracked value for V0 is invalidated.
                    c.V0 = mem.ReadU8((uint)(int)unchecked((uint)(int)c.SP + 16u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.V1 + 772u), unchecked((uint)(int)0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, unchecked((uint)(int)c.V1 + 772u), 0u);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.V1 + 768u), unchecked(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.V1 + 768u), c.V0);
                    c.V0 = unchecked((uint)(int)6);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    uint addiPgxp = c.V1;
                    // SP+16 becomes 6 and SP+20 the address [GP+3332]+772, so the push below makes
                    // that address the current object.
                    c.V1 = unchecked((uint)((int)(uint)(c.V1) + (int)(short)772));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)772, c.V1, addiPgxp);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 16u), unchecked(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.SP + 16u), c.V0);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 20u), unchecked(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, unchecked((uint)(int)c.SP + 20u), c.V1);
                }
                c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 16u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.SP + 16u), c.V1);
                c.V0 = unchecked((uint)(int)6);
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                bool changeMenu = false;
                // Code 6 pushes: the current pointer is stored at base + depth*4 in the array at a
                // fixed address, the new pointer comes from SP+20, and depth grows by one. For
                // example, depth 0 stores at the base and becomes 1.
                if ((uint)(c.V1) == (uint)(c.V0))
                {
                    c.V0 = unchecked((uint)(int)7);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = unchecked((uint)(int)2148794368);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint pgxpAddTempV1 = c.V1;
                    c.V1 = unchecked((uint)((int)(uint)(c.V1) - (int)(short)3128));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3128, c.V1, pgxpAddTempV1);
                    c.A1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6280u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked((uint)(int)c.GP + 6280u), c.A1);
                    c.A0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
                    uint pgxpSll1 = c.A1;
                    c.V0 = unchecked((uint)(c.A1 << 2));
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, pgxpSll1);
                    // pgxp add
                    uint pgxpAddV0 = c.V0;
                    uint pgxpAddV11 = c.V1;
                    c.V0 = unchecked((uint)((int)(uint)(c.V0) + (int)(int)(uint)(c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxpAddV0, pgxpAddV11);
                    mem.WriteU32((uint)c.V0, unchecked(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0, c.A0);
                    c.A0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 20u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.SP + 20u), c.A0);
                    c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.A0 + 80u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.A0 + 80u), c.V1);
                    uint pgxpAddA1 = c.A1;
                    c.A1 = unchecked((uint)((int)(uint)(c.A1) + (int)(short)1));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, pgxpAddA1);
                    changeMenu = true;
                }
                else
                {
                    c.V0 = unchecked((uint)(int)7);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Code 7 pops one level when the depth at GP+6280 is above zero.
                    if ((uint)(c.V1) == (uint)(c.V0))
                    {
                        c.A1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6280u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, unchecked((uint)(int)c.GP + 6280u), c.A1);
                        // At depth zero or below nothing is popped. A1 is decremented but never
                        // stored, SP+16 becomes 1, and the controller step is skipped, so the call
                        // returns 1.
                        if ((int)(c.A1) <= (int)((uint)(int)0))
                        {
                            uint pgxpAddA11 = c.A1;
                            c.A1 = unchecked((uint)((int)(uint)(c.A1) + (int)(short)-1));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, pgxpAddA11);
                            c.V0 = unchecked((uint)(int)1);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32((uint)(int)unchecked((uint)(int)c.SP + 16u), unchecked(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, unchecked((uint)(int)c.SP + 16u), c.V0);
                            runController = false;
                        }
                        else
                        {
                            uint pgxpAddA12 = c.A1;
                            // Depth above zero: depth - 1 indexes the same array, and the pointer
                            // saved there becomes current; e.g. depth 2 reads the entry at base +
                            // 4 and leaves depth 1.
                            c.A1 = unchecked((uint)((int)(uint)(c.A1) + (int)(short)-1));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-1, c.A1, pgxpAddA12);
                            c.V1 = unchecked((uint)(int)2148794368);
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            uint pgxpAddTempV11 = c.V1;
                            c.V1 = unchecked((uint)((int)(uint)(c.V1) - (int)(short)3128));
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-3128, c.V1, pgxpAddTempV11);
                            uint pgxpSll2 = c.A1;
                            c.V0 = unchecked((uint)(c.A1 << 2));
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, pgxpSll2);
                            // pgxp add
                            uint pgxpAddV01 = c.V0;
                            uint pgxpAddV13 = c.V1;
                            c.V0 = unchecked((uint)((int)(uint)(c.V0) + (int)(int)(uint)(c.V1)));
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxpAddV01, pgxpAddV13);
                            c.A0 = unchecked(m.ReadU32((uint)c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0, c.A0);
                            c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.A0 + 80u)));
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.A0 + 80u), c.V1);
                            changeMenu = true;
                        }
                    }
                    else
                    {
                        // Any other nonzero code is returned in V0 without running the controller
                        // calls.
                        c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 16u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.SP + 16u), c.V0);
                        runController = false;
                    }
                }
                if (changeMenu)
                {
                    // The new depth and pointer are written before the call, so code reached
                    // through it reads the switched state from GP+6280 and GP+6284.
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 6280u), unchecked(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, unchecked((uint)(int)c.GP + 6280u), c.A1);
                    mem.WriteU32((uint)(int)unchecked((uint)(int)c.GP + 6284u), unchecked(c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
                    // From the new object's table, the signed halfword at +16 adjusts A0 and the
                    // word at +20 is the address called.
                    c.V0 = unchecked((uint)(short)m.ReadU16((uint)(int)unchecked((uint)(int)c.V1 + 16u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, unchecked((uint)(int)c.V1 + 16u), c.V0);
                    c.V1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.V1 + 20u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, unchecked((uint)(int)c.V1 + 20u), c.V1);
                    // pgxp add
                    uint pgxpAddA0 = c.A0;
                    uint pgxpAddV0 = c.V0;
                    c.A0 = unchecked((uint)((int)(uint)(c.A0) + (int)(int)(uint)(c.V0)));
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, pgxpAddA0, pgxpAddV0);
                    c.RA = 2148136276u;
                    Dispatcher.Call(c, m, c.V1);
                }
            }
            if (runController)
            {
                // Reached after a push, after a pop, or when the action code is zero.
                c.V0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 3332u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, unchecked((uint)(int)c.GP + 3332u), c.V0);
                c.A0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.GP + 6284u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, unchecked((uint)(int)c.GP + 6284u), c.A0);
                // pgxp addi
                uint pgxpAddi1 = c.V0;
                c.V0 = unchecked((uint)((int)(uint)(c.V0) + (int)(short)456));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)456, c.V0, pgxpAddi1);
                uint pgxpXorA0 = c.A0;
                uint pgxpXorV0 = c.V0;
                // A0 becomes 1 when the current pointer equals [GP+3332] + 456, and 0 otherwise.
                // The XOR is zero only for equal values, and the unsigned less-than-1 test turns
                // zero into 1.
                c.A0 = unchecked((uint)((int)(uint)(c.A0) ^ (int)(int)(uint)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(4, 4, 2, c.A0, pgxpXorA0, pgxpXorV0);
                uint pgxpSltiu = c.A0;
                c.A0 = unchecked(c.A0 < (uint)(int)1 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(4, 4, (ushort)1, c.A0, pgxpSltiu);
                c.RA = 2148136332u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_8009EEAC runs with that flag in A0, before MPause_ControllerLogic__Fv.
                func_8009EEAC(c, m);
                c.RA = 2148136340u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                MPause_ControllerLogic__Fv(c, m);
                // V0 = 0 is the return value on every path that runs the controller.
                c.V0 = unchecked((uint)(int)0);
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            }
            // Every path reaches this epilogue, which reloads RA, S1 and S0 from the slots written
            // in the prologue and releases the 48-byte frame.
            c.RA = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 40u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, unchecked((uint)(int)c.SP + 40u), c.RA);
            c.S1 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 36u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, unchecked((uint)(int)c.SP + 36u), c.S1);
            c.S0 = unchecked(m.ReadU32((uint)(int)unchecked((uint)(int)c.SP + 32u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, unchecked((uint)(int)c.SP + 32u), c.S0);
            uint spBeforePop = c.SP;
            c.SP = unchecked((uint)((int)(uint)(c.SP) + (int)(short)48));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, spBeforePop);
        }
    }
}
