/*
 * Fills fixed nine-word blocks in guest memory from the argument in A0 and from table entries, and
 * passes them to DrawW_WorldSetUpMatrix. It first calls UpdateContext__FP13DRender_tViewi. It then
 * copies nine words into a global block, flipping the sign of the middle word of each group of
 * three. When a global word is nonzero, it also scans an entry table for the qualifying entry with
 * the smallest max-plus-quarter-min measure and builds a second block for that entry. State moves
 * only through CpuContext registers and PSMemory: S1 and S2 keep the two arguments across calls,
 * and GP+0x26C holds the chosen entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void SetupBuildMatrices__FP13DRender_tViewP11Draw_DCache_Orig(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            /* Used:  A0 A1 A2 A3 GP RA S0 S1 S2 SP T0 T1 T2 T3 T4 V0 V1 */

            uint til;

            // Opens a 112-byte frame (0xFFFFFF90 wraps to -0x70). S0, S1, S2 and RA are saved in
            // its top 16 bytes (SP+0x60..0x6F) because this method overwrites all four. The
            // epilogue reads them back from the same offsets, so those offsets and the frame size
            // must change together.
            til = c.SP;         c.SP = unchecked(c.SP + 0xFFFFFF90);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, til);
            mem.WriteU32(unchecked(c.SP + 0x64), c.S1);                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(17,0x00000064u+c.SP,c.S1);
            c.S1 = c.A0;                                                                 if (Pgxp.CpuTracking) PgxpCpu.Move(17,4,c.S1);
            mem.WriteU32(unchecked(c.SP + 0x6C), c.RA);                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(31,0x0000006Cu+c.SP,c.RA);
            mem.WriteU32(unchecked(c.SP + 0x68), c.S2);                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(18,0x00000068u+c.SP,c.S2);
            mem.WriteU32(unchecked(c.SP + 0x60), c.S0);                                  if (Pgxp.CpuTracking) PgxpCpu.Sw(16,0x00000060u+c.SP,c.S0);
            // The first word of the A0 structure is compared with two global words, at 0x8013E6B0
            // and then 0x8013E6B4, to pick the second argument for
            // UpdateContext__FP13DRender_tViewi.
            c.V1 = mem.ReadU32(c.S1);                                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,c.S1,c.V1);
            c.V0 = 0x80140000;                                                           if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
            c.V0 = mem.ReadU32(unchecked(c.V0 + 0xFFFFE6B0));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,unchecked(0xFFFFE6B0u+c.V0),c.V0);
            c.S2 = c.A1;                                                                 if (Pgxp.CpuTracking) PgxpCpu.Move(18,5,c.S2);
            if (c.V1 != c.V0)
            {
                c.V0 = 0x80140000;                                                       if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V0 = mem.ReadU32(unchecked(c.V0 + 0xFFFFE6B4));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,unchecked(0xFFFFE6B4u+c.V0),c.V0);
                // A0 is set here as well as in the match branch, so A0 holds S1 on every path into
                // the call.
                c.A0 = c.S1;                                                             if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
            }
            // V0 now holds whichever global word was compared last. A match with either word
            // passes the structure's word at +4 as A1; otherwise A1 is 1.
            if (c.V1 == c.V0)
            {
                c.A1 = mem.ReadU32(unchecked(c.S1 + 0x00000004));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x00000004u+c.S1,c.A1);
                c.A0 = c.S1;                                                             if (Pgxp.CpuTracking) PgxpCpu.Move(4,17,c.A0);
            }
            else
            {
                c.A1 = 0x00000001;                                                       if (Pgxp.CpuTracking) PgxpCpu.Const(5,c.A1);
            }
            // RA is given the guest return address before each call, as a jump-and-link would set
            // it. Callees therefore see the same link value they would on hardware.
            c.RA = 0x8007E344;                                                           if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
            UpdateContext__FP13DRender_tViewi(c, m);
            // Nine words at S1+0x44..0x64 are copied into the global block starting at 0x80110104.
            // The second word of each group of three (+0x48, +0x54, +0x60) is negated on the way.
            // For example, a source of 10, 20, 30 is stored as 10, -20, 30.
            c.A0 = mem.ReadU32(unchecked(c.S1 + 0x00000044));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000044u+c.S1,c.A0);
            c.V0 = mem.ReadU32(unchecked(c.S1 + 0x00000048));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000048u+c.S1,c.V0);
            c.A1 = mem.ReadU32(unchecked(c.S1 + 0x0000004C));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x0000004Cu+c.S1,c.A1);
            c.V1 = 0x80110000;                                                           if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
            mem.WriteU32(unchecked(c.V1 + 0x104), c.A0);                                 if (Pgxp.CpuTracking) PgxpCpu.Sw(4,0x00000104u+c.V1,c.A0);
            // From here V1 points at the block base, so the later stores use small offsets 4..0x20
            // from it.
            til = c.V1;         c.V1 = unchecked(c.V1 + 0x104);                          if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,260,c.V1,til);
            til = c.V0;         c.V0 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
            mem.WriteU32(unchecked(c.V1 + 0x00000004), c.V0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000004u+c.V1,c.V0);
            mem.WriteU32(unchecked(c.V1 + 0x00000008), c.A1);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5,0x00000008u+c.V1,c.A1);
            c.A0 = mem.ReadU32(unchecked(c.S1 + 0x00000050));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000050u+c.S1,c.A0);
            c.V0 = mem.ReadU32(unchecked(c.S1 + 0x00000054));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000054u+c.S1,c.V0);
            c.A1 = mem.ReadU32(unchecked(c.S1 + 0x00000058));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x00000058u+c.S1,c.A1);
            til = c.V0;         c.V0 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
            mem.WriteU32(unchecked(c.V1 + 0x0000000C), c.A0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4,0x0000000Cu+c.V1,c.A0);
            mem.WriteU32(unchecked(c.V1 + 0x00000010), c.V0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000010u+c.V1,c.V0);
            mem.WriteU32(unchecked(c.V1 + 0x00000014), c.A1);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5,0x00000014u+c.V1,c.A1);
            c.A0 = mem.ReadU32(unchecked(c.S1 + 0x0000005C));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x0000005Cu+c.S1,c.A0);
            c.V0 = mem.ReadU32(unchecked(c.S1 + 0x00000060));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000060u+c.S1,c.V0);
            c.A1 = mem.ReadU32(unchecked(c.S1 + 0x00000064));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x00000064u+c.S1,c.A1);
            mem.WriteU32(unchecked(c.V1 + 0x00000018), c.A0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(4,0x00000018u+c.V1,c.A0);
            c.A0 = 0x80140000;                                                           if (Pgxp.CpuTracking) PgxpCpu.Lui(4,c.A0);
            // This global word at 0x8013ED08 gates all remaining work. When it is zero, the method
            // goes straight to the epilogue after the nine-word copy.
            c.A0 = mem.ReadU32(unchecked(c.A0 + 0xFFFFED08));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4,unchecked(0xFFFFED08u+c.A0),c.A0);
            til = c.V0;         c.V0 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
            mem.WriteU32(unchecked(c.V1 + 0x0000001C), c.V0);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x0000001Cu+c.V1,c.V0);
            mem.WriteU32(unchecked(c.V1 + 0x00000020), c.A1);                            if (Pgxp.CpuTracking) PgxpCpu.Sw(5,0x00000020u+c.V1,c.A1);
            if (c.A0 != 0)
            {
                c.V1 = 0x80110000;                                                       if (Pgxp.CpuTracking) PgxpCpu.Lui(3,c.V1);
                til = c.V1;     c.V1 = unchecked(c.V1 + 0x0570);                         if (Pgxp.CpuTracking) PgxpCpu.Addi(3,3,1392,c.V1,til);
                c.S0 = 0x80110000;                                                       if (Pgxp.CpuTracking) PgxpCpu.Lui(16,c.S0);
                // The word at S1+4 indexes a table of 272-byte records at 0x80110570. It is the
                // same word passed to UpdateContext__FP13DRender_tViewi in the match case.
                c.A0 = mem.ReadU32(unchecked(c.S1 + 0x00000004));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000004u+c.S1,c.A0);
                til = c.S0;     c.S0 = unchecked(c.S0 + 0x0128);                         if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,296,c.S0,til);
                // Index times 16, plus the index, times 16 gives index*272. For example, index 2
                // becomes 32+2=34, then 544, so the record starts at 0x80110570+544 and its
                // pointer is read from offset 4.
                c.V0 = unchecked(c.A0 << 4);                                             if (Pgxp.CpuTracking) PgxpCpu.Sll(2,4,4,c.V0,c.A0);
                til = c.V0;     c.V0 = unchecked(til + c.A0);                            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,4,c.V0,til,c.A0);
                til = c.V0;     c.V0 = unchecked(til << 4);                              if (Pgxp.CpuTracking) PgxpCpu.Sll(2,2,4,c.V0,til);
                til = c.V0;     c.V0 = unchecked(til + c.V1);                            if (Pgxp.CpuTracking) PgxpCpu.Add(2,2,3,c.V0,til,c.V1);
                c.A0 = mem.ReadU32(unchecked(c.V0 + 0x00000004));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000004u+c.V0,c.A0);
                c.A1 = c.S0;                                                             if (Pgxp.CpuTracking) PgxpCpu.Move(5,16,c.A1);
                // Offset 0xF0 inside the pointed-to object is the source handed to transpose, with
                // 0x80110128 as the destination in A1.
                til = c.A0;     c.A0 = unchecked(c.A0 + 0x00F0);                         if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,240,c.A0,til);
                c.RA = 0x8007E3E0;                                                       if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                transpose(c, m);
                // After transpose, the middle word of each 12-byte group at 0x80110128 (offsets 4,
                // 0x10, 0x1C) is negated in place. The block then goes to DrawW_WorldSetUpMatrix
                // with S2+0x34 as the second argument.
                c.A0 = c.S0;                                                             if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                c.A1 = unchecked(c.S2 + 0x0034);                                         if (Pgxp.CpuTracking) PgxpCpu.Addi(5,18,52,c.A1,c.S2);
                c.V0 = mem.ReadU32(unchecked(c.A0 + 0x00000004));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000004u+c.A0,c.V0);
                c.V1 = mem.ReadU32(unchecked(c.A0 + 0x0000001C));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x0000001Cu+c.A0,c.V1);
                til = c.V0;     c.V0 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
                mem.WriteU32(unchecked(c.A0 + 0x00000004), c.V0);                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000004u+c.A0,c.V0);
                c.V0 = mem.ReadU32(unchecked(c.A0 + 0x00000010));                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000010u+c.A0,c.V0);
                til = c.V1;     c.V1 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(3,0,3,c.V1,0u,til);
                mem.WriteU32(unchecked(c.A0 + 0x0000001C), c.V1);                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x0000001Cu+c.A0,c.V1);
                til = c.V0;     c.V0 = unchecked(0u - til);                              if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
                mem.WriteU32(unchecked(c.A0 + 0x00000010), c.V0);                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000010u+c.A0,c.V0);
                c.RA = 0x8007E410;                                                       if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
                // The entry scan runs only when the word at 0x801144B0 differs from 1.
                c.V0 = 0x80110000;                                                       if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                c.V1 = mem.ReadU32(unchecked(c.V0 + 0x44B0));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x000044B0u+c.V0,c.V1);
                c.V0 = 0x00000001;                                                       if (Pgxp.CpuTracking) PgxpCpu.Const(2,c.V0);
                // The chosen-entry slot at GP+0x26C is cleared before the branch at 106. So it
                // reads as zero whenever the scan is skipped or finds nothing.
                mem.WriteU32(unchecked(c.GP + 0x0000026C), 0u);                          if (Pgxp.CpuTracking) PgxpCpu.Sw(0,0x0000026Cu+c.GP,0u);
                // T1 is the running best measure. It starts at 0x00B40000, so only entries that
                // measure strictly below that value can be chosen.
                c.T1 = 0x00B40000;                                                       if (Pgxp.CpuTracking) PgxpCpu.Lui(9,c.T1);
                if (c.V1 != c.V0)
                {
                    // A3 starts at -1. T0 starts one word before 0x80110D78, so T0 reaches that
                    // address when A3 reaches 0. T0 and A3 then advance together.
                    c.A3 = 0xFFFFFFFF;                                                   if (Pgxp.CpuTracking) PgxpCpu.Const(7,c.A3);
                    c.T3 = 0x80140000;                                                   if (Pgxp.CpuTracking) PgxpCpu.Lui(11,c.T3);
                    // T3 is the signed loop bound loaded from 0x8013DB00. Passes run for A3 = -1
                    // up to T3-1, which is T3+1 passes. For example, T3=3 visits -1, 0, 1, 2, and
                    // any T3 at or below -1 runs no passes.
                    c.T3 = mem.ReadU32(unchecked(c.T3 + 0xFFFFDB00));                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11,unchecked(0xFFFFDB00u+c.T3),c.T3);
                    c.T4 = 0x80110000;                                                   if (Pgxp.CpuTracking) PgxpCpu.Lui(12,c.T4);
                    c.T2 = unchecked(c.S1 + 0x0008);                                     if (Pgxp.CpuTracking) PgxpCpu.Addi(10,17,8,c.T2,c.S1);
                    c.V0 = 0x80110000;                                                   if (Pgxp.CpuTracking) PgxpCpu.Lui(2,c.V0);
                    til = c.V0; c.V0 = unchecked(c.V0 + 0x0D78);                         if (Pgxp.CpuTracking) PgxpCpu.Addi(2,2,3448,c.V0,til);
                    c.T0 = unchecked(c.V0 + 0xFFFFFFFC);                                 if (Pgxp.CpuTracking) PgxpCpu.Addi(8,2,-4,c.T0,c.V0);
                    while (true)
                    {
                        // Interrupts are polled at the top of every pass, including the final pass
                        // that only exits.
                        Interrupts.Poll(c, m);
                        c.V0 = (int)c.A3 < (int)c.T3 ? 1u : 0u;                          if (Pgxp.CpuTracking) PgxpCpu.Slt(2,7,11,c.V0,c.A3,c.T3);
                        if (c.V0 == 0) break;
                        // Index -1 takes its entry pointer from the separate word at 0x80110CA0.
                        // Indexes 0 and up take the next word of the array at 0x80110D78.
                        if ((int)c.A3 < 0)
                        {
                            c.A2 = mem.ReadU32(unchecked(c.T4 + 0x0CA0));                if (Pgxp.CpuTracking) PgxpCpu.Lw(6,0x00000CA0u+c.T4,c.A2);
                        }
                        else
                        {
                            c.A2 = mem.ReadU32(c.T0);                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6,c.T0,c.A2);
                        }
                        // An entry qualifies only if its byte at +0x91 is nonzero and bit value 2
                        // of its word at +0x570 is set. Bit value 4 of its halfword at +0x87E must
                        // also be clear. A byte load has no tracked form, so PGXP tracking for V0
                        // is dropped.
                        c.V0 = mem.ReadU8(unchecked(c.A2 + 0x00000091));                 if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU32(unchecked(c.A2 + 0x00000570));            if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000570u+c.A2,c.V0);
                            til = c.V0; c.V0 = c.V0 & 0x00000002u;                       if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,(ushort)2,c.V0,til);
                            if (c.V0 != 0)
                            {
                                c.V0 = mem.ReadU16(unchecked(c.A2 + 0x0000087E));        if (Pgxp.CpuTracking) PgxpCpu.Lh(2,0x0000087Eu+c.A2,c.V0);
                                til = c.V0; c.V0 = c.V0 & 0x00000004u;                   if (Pgxp.CpuTracking) PgxpCpu.Andi(2,2,(ushort)4,c.V0,til);
                                if (c.V0 == 0)
                                {
                                    // A1 becomes |entry[+0xA0] - S1[+8]| and A0 becomes
                                    // |entry[+0xA8] - S1[+0x10]|. T2 is S1+8, so T2+8 addresses
                                    // S1+0x10. A difference of 0x80000000 stays negative after
                                    // negation.
                                    c.A1 = mem.ReadU32(unchecked(c.A2 + 0x000000A0));    if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x000000A0u+c.A2,c.A1);
                                    c.V1 = mem.ReadU32(unchecked(c.S1 + 0x00000008));    if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x00000008u+c.S1,c.V1);
                                    c.A0 = mem.ReadU32(unchecked(c.A2 + 0x000000A8));    if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x000000A8u+c.A2,c.A0);
                                    c.V0 = mem.ReadU32(unchecked(c.T2 + 0x00000008));    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000008u+c.T2,c.V0);
                                    til = c.A1; c.A1 = unchecked(til - c.V1);            if (Pgxp.CpuTracking) PgxpCpu.Sub(5,5,3,c.A1,til,c.V1);
                                    til = c.A0; c.A0 = unchecked(til - c.V0);            if (Pgxp.CpuTracking) PgxpCpu.Sub(4,4,2,c.A0,til,c.V0);
                                    if ((int)c.A1 < 0)
                                    {
                                        til = c.A1; c.A1 = unchecked(0u - til);          if (Pgxp.CpuTracking) PgxpCpu.Sub(5,0,5,c.A1,0u,til);
                                    }
                                    if ((int)c.A0 < 0)
                                    {
                                        til = c.A0; c.A0 = unchecked(0u - til);          if (Pgxp.CpuTracking) PgxpCpu.Sub(4,0,4,c.A0,0u,til);
                                    }
                                    // Combines the two differences as the larger plus a quarter of
                                    // the smaller, using an arithmetic shift by 2. For example,
                                    // 400 and 100 give 400+25=425, and 100 and 100 give 125.
                                    c.V0 = (int)c.A0 < (int)c.A1 ? 1u : 0u;              if (Pgxp.CpuTracking) PgxpCpu.Slt(2,4,5,c.V0,c.A0,c.A1);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)((int)c.A0 >> 2);                   if (Pgxp.CpuTracking) PgxpCpu.Sra(2,4,2,c.V0,c.A0);
                                        c.V0 = (uint)((int)c.A1 >> 2);                   if (Pgxp.CpuTracking) PgxpCpu.Sra(2,5,2,c.V0,c.A1);
                                        til = c.A0; c.A0 = unchecked(til + c.V0);        if (Pgxp.CpuTracking) PgxpCpu.Add(4,4,2,c.A0,til,c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = (uint)((int)c.A0 >> 2);                   if (Pgxp.CpuTracking) PgxpCpu.Sra(2,4,2,c.V0,c.A0);
                                        c.A0 = unchecked(c.A1 + c.V0);                   if (Pgxp.CpuTracking) PgxpCpu.Add(4,5,2,c.A0,c.A1,c.V0);
                                    }
                                    // The comparison is strict, so T1 shrinks with each better
                                    // entry. On a tie the earlier entry stays in GP+0x26C.
                                    c.V0 = (int)c.A0 < (int)c.T1 ? 1u : 0u;              if (Pgxp.CpuTracking) PgxpCpu.Slt(2,4,9,c.V0,c.A0,c.T1);
                                    if (c.V0 != 0)
                                    {
                                        c.T1 = c.A0;                                     if (Pgxp.CpuTracking) PgxpCpu.Move(9,4,c.T1);
                                        mem.WriteU32(unchecked(c.GP + 0x0000026C), c.A2); if (Pgxp.CpuTracking) PgxpCpu.Sw(6,0x0000026Cu+c.GP,c.A2);
                                    }
                                }
                            }
                        }
                        // Both counters advance even for entries that failed the flag checks,
                        // which keeps T0 equal to 0x80110D78 + 4*A3 at the top of each pass.
                        til = c.T0; c.T0 = unchecked(c.T0 + 0x0004);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(8,8,4,c.T0,til);
                        til = c.A3; c.A3 = unchecked(c.A3 + 0x0001);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(7,7,1,c.A3,til);
                    }
                    // A nonzero slot means an entry was chosen. It gets its own block, built the
                    // same way as the first block but routed through an extra multiply.
                    c.V0 = mem.ReadU32(unchecked(c.GP + 0x0000026C));                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x0000026Cu+c.GP,c.V0);
                    if (c.V0 != 0)
                    {
                        // Night_SetCopColor__FP18GameSetup_tCarData is called with the chosen
                        // entry's word at +0x288.
                        c.A0 = mem.ReadU32(unchecked(c.V0 + 0x00000288));                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x00000288u+c.V0,c.A0);
                        c.RA = 0x8007E530;                                               if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        Night_SetCopColor__FP18GameSetup_tCarData(c, m);
                        // SP+0x38 and SP+0x10 are 40-byte scratch areas inside this frame, below
                        // the saved registers at SP+0x60. Callees must not write more than 40
                        // bytes into either.
                        c.S0 = unchecked(c.SP + 0x0038);                                 if (Pgxp.CpuTracking) PgxpCpu.Addi(16,29,56,c.S0,c.SP);
                        // The word at GP+0x214 is increased by 64 and stored back. The new value
                        // is still in A1 when xformy runs on the buffer at SP+0x38.
                        c.A1 = mem.ReadU32(unchecked(c.GP + 0x00000214));                if (Pgxp.CpuTracking) PgxpCpu.Lw(5,0x00000214u+c.GP,c.A1);
                        til = c.A1; c.A1 = unchecked(c.A1 + 0x0040);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(5,5,64,c.A1,til);
                        mem.WriteU32(unchecked(c.GP + 0x00000214), c.A1);                if (Pgxp.CpuTracking) PgxpCpu.Sw(5,0x00000214u+c.GP,c.A1);
                        c.A0 = c.S0;                                                     if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        c.RA = 0x8007E54C;                                               if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        xformy(c, m);
                        c.A0 = mem.ReadU32(unchecked(c.GP + 0x0000026C));                if (Pgxp.CpuTracking) PgxpCpu.Lw(4,0x0000026Cu+c.GP,c.A0);
                        c.A1 = unchecked(c.SP + 0x0010);                                 if (Pgxp.CpuTracking) PgxpCpu.Addi(5,29,16,c.A1,c.SP);
                        // The chosen entry's data at +0xF0 is transposed into the scratch area at
                        // SP+0x10.
                        til = c.A0; c.A0 = unchecked(c.A0 + 0x00F0);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(4,4,240,c.A0,til);
                        c.RA = 0x8007E55C;                                               if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        transpose(c, m);
                        // Math_fasttransmult__FP10matrixtdefN20 receives SP+0x10, SP+0x38 and the
                        // global block at 0x8011014C. S0 keeps that global address for use after
                        // the call.
                        c.A0 = unchecked(c.SP + 0x0010);                                 if (Pgxp.CpuTracking) PgxpCpu.Addi(4,29,16,c.A0,c.SP);
                        c.A1 = c.S0;                                                     if (Pgxp.CpuTracking) PgxpCpu.Move(5,16,c.A1);
                        c.S0 = 0x80110000;                                               if (Pgxp.CpuTracking) PgxpCpu.Lui(16,c.S0);
                        til = c.S0; c.S0 = unchecked(c.S0 + 0x014C);                     if (Pgxp.CpuTracking) PgxpCpu.Addi(16,16,332,c.S0,til);
                        c.A2 = c.S0;                                                     if (Pgxp.CpuTracking) PgxpCpu.Move(6,16,c.A2);
                        c.RA = 0x8007E574;                                               if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        Math_fasttransmult__FP10matrixtdefN20(c, m);
                        // As with the first block, the middle word of each 12-byte group of the
                        // result is negated before DrawW_WorldSetUpMatrix is called, this time
                        // with S2+0x54.
                        c.A0 = c.S0;                                                     if (Pgxp.CpuTracking) PgxpCpu.Move(4,16,c.A0);
                        c.A1 = unchecked(c.S2 + 0x0054);                                 if (Pgxp.CpuTracking) PgxpCpu.Addi(5,18,84,c.A1,c.S2);
                        c.V0 = mem.ReadU32(unchecked(c.A0 + 0x00000004));                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000004u+c.A0,c.V0);
                        c.V1 = mem.ReadU32(unchecked(c.A0 + 0x0000001C));                if (Pgxp.CpuTracking) PgxpCpu.Lw(3,0x0000001Cu+c.A0,c.V1);
                        til = c.V0; c.V0 = unchecked(0u - til);                          if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
                        mem.WriteU32(unchecked(c.A0 + 0x00000004), c.V0);                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000004u+c.A0,c.V0);
                        c.V0 = mem.ReadU32(unchecked(c.A0 + 0x00000010));                if (Pgxp.CpuTracking) PgxpCpu.Lw(2,0x00000010u+c.A0,c.V0);
                        til = c.V1; c.V1 = unchecked(0u - til);                          if (Pgxp.CpuTracking) PgxpCpu.Sub(3,0,3,c.V1,0u,til);
                        mem.WriteU32(unchecked(c.A0 + 0x0000001C), c.V1);                if (Pgxp.CpuTracking) PgxpCpu.Sw(3,0x0000001Cu+c.A0,c.V1);
                        til = c.V0; c.V0 = unchecked(0u - til);                          if (Pgxp.CpuTracking) PgxpCpu.Sub(2,0,2,c.V0,0u,til);
                        mem.WriteU32(unchecked(c.A0 + 0x00000010), c.V0);                if (Pgxp.CpuTracking) PgxpCpu.Sw(2,0x00000010u+c.A0,c.V0);
                        c.RA = 0x8007E5A4;                                               if (Pgxp.CpuTracking) PgxpCpu.Const(31,c.RA);
                        DrawW_WorldSetUpMatrix__FP10matrixtdefP6MATRIX(c, m);
                    }
                }
            }
            // The epilogue restores the saved registers from the same frame offsets used at entry
            // and releases the 112 bytes, so the caller gets back its S0, S1, S2, RA and SP.
            c.RA = mem.ReadU32(unchecked(c.SP + 0x0000006C));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(31,0x0000006Cu+c.SP,c.RA);
            c.S2 = mem.ReadU32(unchecked(c.SP + 0x00000068));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(18,0x00000068u+c.SP,c.S2);
            c.S1 = mem.ReadU32(unchecked(c.SP + 0x00000064));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(17,0x00000064u+c.SP,c.S1);
            c.S0 = mem.ReadU32(unchecked(c.SP + 0x00000060));                            if (Pgxp.CpuTracking) PgxpCpu.Lw(16,0x00000060u+c.SP,c.S0);
            til = c.SP;   c.SP = unchecked(c.SP + 0x00000070);                           if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, til);
        }
    }
}
