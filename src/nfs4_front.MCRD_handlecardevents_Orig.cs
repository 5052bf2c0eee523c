/*
 * MCRD_handlecardevents_Orig runs one step of memory-card event handling for the value passed in
 * A0. It works on an emulated MIPS CpuContext whose stack and data live in PSMemory. It gets a
 * record pointer from MCRD_getcard, then calls nfs4_nfs4.MemCardSync with two out-words on its own
 * stack frame. From the sync status and those words it picks a result code, returns it in V0, and
 * may update words around the base 0x800531F8 and the record at S2. Two local functions,
 * DispatchSyncResult and DispatchPendingState, load a code address from a five-entry table and run
 * the matching branch inline. Every path except the Dispatcher.Call fallback ends in Epilogue,
 * which restores the saved registers and frame.
 */
namespace Recompiled
{
    public unsafe static partial class nfs4_front
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void MCRD_handlecardevents_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // b is the same memory object cast to PSMemory so WriteU32 and ReadU32 can be used;
            // the cast throws InvalidCastException if m is any other IMemory implementation.
            var b = (RecompOne.Runtime.Memory.PSMemory)m;
            uint temp_sp;

            // temp_sp keeps the pre-adjust SP so the Pgxp Addi record receives both the source
            // value and the result.
            temp_sp = c.SP;
            // Reserves a 0x28-byte frame: two out-words for MemCardSync at +0x10 and +0x14, then
            // saved S0, S1, S2 and RA at +0x18, +0x1C, +0x20 and +0x24, which Epilogue reads back
            // from the same offsets.
            c.SP = c.SP - 0x28;
            // Each CpuTracking block reports the operation just done to the Pgxp tracker with MIPS
            // register numbers (29 SP, 31 RA, 16 S0, 17 S1, 18 S2, 2 V0, 3 V1, 4 A0, 5 A1, 6 A2)
            // and the values involved, so tracked values follow the same steps as the emulated
            // registers.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -0x28, c.SP, temp_sp);
            // S1 is callee-saved, so its incoming value must be stored before S1 is overwritten
            // with A0 on the next line.
            b.WriteU32(c.SP + 0x1C, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x1C, c.S1);
            // S1 keeps the incoming A0 for the whole method; later code uses it as the index (S1 -
            // 1) * 4, stores it at base+0x260 and passes it as A0 to the card helpers.
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            b.WriteU32(c.SP + 0x18, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x18, c.S0);
            // S0 holds the pending result; 0x17 is what the method returns unless a branch
            // overwrites S0 before Finish copies it to V0.
            c.S0 = 0x17;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
            b.WriteU32(c.SP + 0x24, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x24, c.RA);
            b.WriteU32(c.SP + 0x20, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0x20, c.S2);
            // RA is set to the address after the call site before each call, the value a real jal
            // would leave for the callee; Epilogue later reloads the caller's RA from the frame.
            c.RA = 0x80050388;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // MCRD_getcard still sees the method's original A0; its V0 result is moved into S2 and
            // used as a pointer for the status writes at [S2] and [S2+4].
            MCRD_getcard(c, m);
            // MemCardSync gets 0 as its first argument.
            c.A0 = 0x0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.S2 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2);
            temp_sp = c.SP;
            // A1 and A2 point at the two out-words at SP+0x10 and SP+0x14; the branches below read
            // them only after MemCardSync returns, so they must stay on this frame until then.
            c.A1 = c.SP + 0x10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, temp_sp);
            temp_sp = c.SP;
            c.A2 = c.SP + 0x14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 20, c.A2, temp_sp);
            c.RA = 0x8005039C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.MemCardSync(c, m);
            // The sync status in V1 chooses the path: 0 returns 0x15, -1 goes to
            // DispatchPendingState, 1 goes on to read the out-words, and any other value returns
            // 0x17.
            c.V1 = c.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, c.V1);

            if (c.V1 != 0)
            {
                // The signed cast makes 0xFFFFFFFF count as -1, so it takes the non-positive
                // branch.
                bool positive = (int)c.V1 > 0;
                // V0 is loaded with 1 before the branch so the positive path can compare the
                // status with it.
                c.V0 = 0x1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (!positive)
                {
                    c.V0 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // Only -1 goes further; any other negative status returns 0x17, because V0 is
                    // given S0 and plain Epilogue keeps that V0.
                    bool isMinusOne = c.V1 == c.V0;
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                    if (isMinusOne)
                    {
                        DispatchPendingState();
                        return;
                    }
                    Epilogue();
                    return;
                }

                // V0 is still 1 here, so positive statuses other than 1, for example 2, return
                // 0x17.
                bool notOne = c.V1 != c.V0;
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                if (notOne)
                {
                    Epilogue();
                    return;
                }

                // A1 is the first out-word written by MemCardSync.
                c.A1 = b.ReadU32(c.SP + 0x10);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 0x10, c.A1);
                // V1 is 1 here, so this compares the first out-word with 1; a first word of 2 goes
                // to DispatchSyncResult and any other value returns 0x17.
                bool firstIsOne = c.A1 == c.V1;
                c.V0 = 0x2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (!firstIsOne)
                {
                    bool firstIsTwo = c.A1 == c.V0;
                    c.V0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                    if (firstIsTwo)
                    {
                        DispatchSyncResult();
                        return;
                    }
                    Epilogue();
                    return;
                }

                // Second out-word. S0 becomes 2 right after, which is both the result for a second
                // word of 1 and the shift count used in that path's index computation.
                c.V1 = b.ReadU32(c.SP + 0x14);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 0x14, c.V1);
                // A1 is 1 on this path, so this compares the second out-word with 1.
                bool secondIsOne = c.V1 == c.A1;
                c.S0 = 0x2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                if (!secondIsOne)
                {
                    // V0 is set to 2 before the branch so the next compare can test for 2.
                    bool secondIsZero = c.V1 == 0;
                    c.V0 = 0x2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    if (!secondIsZero)
                    {
                        // A second word of 2 returns 3 after storing A1 (1) at 0x8005322C, which
                        // is base+0x34, and -4 into the word at S2.
                        bool secondIsTwo = c.V1 == c.V0;
                        c.V0 = 0x3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        if (secondIsTwo)
                        {
                            c.S0 = 0x3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                            c.V0 = 0x80050000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            // 0x80050000 + 0x322C gives 0x8005322C, the same word that the other
                            // paths address as base+0x34.
                            b.WriteU32(c.V0 + 0x322C, c.A1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.V0 + 12844, c.A1);
                            c.V0 = 0xFFFFFFFC;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                            b.WriteU32(c.S2, c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2, c.V0);
                            Finish();
                            return;
                        }

                        // V0 was set to 3 above. A second word of 3 passes the word at 0x80053234
                        // (base+0x3C) to MemCardAccept and returns 0x15. Any other value returns
                        // the 0x17 set just before, including 4 and larger values.
                        bool secondIsThree = c.V1 == c.V0;
                        c.S0 = 0x17;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        if (secondIsThree)
                        {
                            c.V0 = 0x80050000;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                            c.A0 = b.ReadU32(c.V0 + 0x3234);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V0 + 12852, c.A0);
                            // S0 is changed to 0x15 before the call, so Finish returns 0x15
                            // provided the callee keeps S0 as a callee-saved register.
                            c.S0 = 0x15;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                            c.RA = 0x800504BC;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            nfs4_nfs4.MemCardAccept(c, m);
                        }
                        Finish();
                        return;
                    }

                    // Second word 0. A1 (1) is stored at base+0x34, and the word loaded from
                    // 0x80140000 - 4188 (0x8013EFA4) is stored at base+0x40+(S1-1)*4. For S1 = 2
                    // the offset is 4, so that store lands at 0x8005323C.
                    c.V0 = 0x80050000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    uint temp_v0_2 = c.V0;
                    c.A0 = temp_v0_2 + 0x31F8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, 12792, c.A0, temp_v0_2);
                    uint temp_s1_2 = c.S1;
                    // With S1 = 0 the subtraction wraps to 0xFFFFFFFF, and after the shift the
                    // offset works out to -4, so the store lands at base+0x3C.
                    c.V0 = temp_s1_2 - 0x1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, -1, c.V0, temp_s1_2);
                    uint temp_v0_3 = c.V0;
                    c.V0 = temp_v0_3 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_3);
                    c.V1 = 0x80140000;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                    c.V1 = b.ReadU32(c.V1 - 4188);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 4188, c.V1);
                    uint temp_v0_4 = c.V0;
                    uint temp_a0_2 = c.A0;
                    c.V0 = temp_v0_4 + temp_a0_2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_4, temp_a0_2);
                    // c.A0 + 0x34 is one word shared by all entries, while the V0 + 0x40 store
                    // below is per entry.
                    b.WriteU32(c.A0 + 0x34, c.A1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.A0 + 52, c.A1);
                    b.WriteU32(c.V0 + 0x40, c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 64, c.V1);
                    // Reads the status word at S2 again. MemCardAccept is called with the word at
                    // base+0x3C only while that status still holds -1.
                    c.V1 = b.ReadU32(c.S2);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2, c.V1);
                    c.V0 = 0xFFFFFFFF;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    bool unset = c.V1 == c.V0;
                    // S0 is set to 0x16 before the test, so both outcomes return 0x16.
                    c.S0 = 0x16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                    if (unset)
                    {
                        c.A0 = b.ReadU32(c.A0 + 60);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A0 + 60, c.A0);
                        c.RA = 0x8005045C;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.MemCardAccept(c, m);
                    }
                    Finish();
                    return;
                }

                // Second word 1. This path makes the same two stores as the second-word-0 path,
                // then sets the status word at S2 to -1 and returns 2.
                c.A0 = 0x80050000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                uint temp_a0_3 = c.A0;
                c.A0 = temp_a0_3 + 0x31F8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 12792, c.A0, temp_a0_3);
                uint temp_s1_3 = c.S1;
                c.V0 = temp_s1_3 - 0x1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, -1, c.V0, temp_s1_3);
                uint temp_a0_4 = c.A0;
                uint temp_s0_2 = c.S0;
                uint temp_v0_5 = c.V0;
                // S0 is 2 on this path, so the masked shift equals (S1 - 1) << 2, the same offset
                // as in the other path; S1 = 3 gives 8, for example.
                c.V0 = temp_v0_5 << (int)(temp_s0_2 & 0x1F);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, (int)temp_s0_2 & 31, c.V0, temp_v0_5);
                c.V1 = 0x80140000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = b.ReadU32(c.V1 - 4188);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 4188, c.V1);
                uint temp_v0_6 = c.V0;
                c.V0 = temp_v0_6 + temp_a0_4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_6, temp_a0_4);
                b.WriteU32(c.A0 + 0x34, c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.A0 + 52, c.A1);
                b.WriteU32(c.V0 + 0x40, c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 64, c.V1);
                c.V0 = 0xFFFFFFFF;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Unlike the second-word-0 path, [S2] is set to -1 here without being read first.
                b.WriteU32(c.S2, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2, c.V0);
                Finish();
                return;
            }

            // Sync status 0 returns 0x15 without reading either out-word.
            c.S0 = 0x15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
            Finish();
            return;

            // Reached only when MemCardSync returned 1 and the first out-word is 2. The second
            // out-word selects one of five words in the table at 0x80012808.
            void DispatchSyncResult()
            {
                c.V1 = b.ReadU32(c.SP + 0x14);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.SP + 0x14, c.V1);
                uint temp_v1 = c.V1;
                // Unsigned compare, so values that look negative also fail. Out-of-range values
                // return S0, which still holds 0x17.
                c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, 5, c.V0, temp_v1);
                bool inRange = c.V0 != 0;
                // V0 is loaded before the branch is taken; on the out-of-range path Finish
                // overwrites it.
                c.V0 = 0x80010000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                if (!inRange)
                {
                    Finish();
                    return;
                }
                uint temp_v0 = c.V0;
                // Entry address is 0x80012808 + index * 4; index 3 reads 0x80012814.
                c.V0 = temp_v0 + 0x2808;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 10248, c.V0, temp_v0);
                temp_v1 = c.V1;
                c.V1 = temp_v1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1);
                temp_v1 = c.V1;
                temp_v0 = c.V0;
                c.V1 = temp_v1 + temp_v0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
                // The loaded word is used as a code address. The switch runs the known targets
                // inline, and more than one index may map to the same target.
                c.V0 = b.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);

                switch (c.V0)
                {
                    // Records S1 at base+0x260 and 1 at base+0x30, then returns 4.
                    // DispatchPendingState later uses base+0x30 as its table index and base+0x260
                    // as the slot to match.
                    case 0x800504F4:
                        c.S0 = 0x4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V0 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 12792, c.V0, temp_v0);
                        c.V1 = 0x1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                        b.WriteU32(c.V0 + 0x260, c.S1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.V0 + 608, c.S1);
                        b.WriteU32(c.V0 + 0x30, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 48, c.V1);
                        break;
                    // Calls iMCRD_InitCard with S1, sets the status word at S2 to -1 and returns
                    // 2.
                    case 0x80050510:
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80050518;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        iMCRD_InitCard(c, m);
                        c.V0 = 0xFFFFFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S2, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2, c.V0);
                        c.S0 = 0x2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        break;
                    // Calls iMCRD_InitCard with S1 and returns 3, leaving [S2] unchanged.
                    case 0x80050528:
                        c.A0 = c.S1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80050530;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        iMCRD_InitCard(c, m);
                        c.S0 = 0x3;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        break;
                    // Stores -2 in the status word at S2 and returns 5.
                    case 0x80050538:
                        c.V0 = 0xFFFFFFFE;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        b.WriteU32(c.S2, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2, c.V0);
                        c.S0 = 0x5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        break;
                    // Any other address goes to Dispatcher.Call, and this method returns without
                    // running Epilogue. SP and the saved registers are therefore left as the
                    // dispatched code leaves them.
                    default:
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // Each inline case falls through to Finish, which returns the S0 set in that case.
                Finish();
            }

            // Reached when MemCardSync returned -1. The word at 0x80053228, which is base+0x30,
            // indexes a five-entry table at 0x80012820.
            void DispatchPendingState()
            {
                c.V0 = 0x80050000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // base+0x30 is set to 1 by DispatchSyncResult's 0x800504F4 case and cleared to 0
                // by the helper cases below, so it chooses which pending action runs next.
                c.V1 = b.ReadU32(c.V0 + 0x3228);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 + 12840, c.V1);
                uint temp_v1 = c.V1;
                c.V0 = (uint)(c.V1 < 5 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, 5, c.V0, temp_v1);
                // Unsigned range check as in DispatchSyncResult; an index of 5 or more returns S0,
                // still 0x17.
                bool inRange = c.V0 != 0;
                c.V0 = 0x80010000;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                if (!inRange)
                {
                    Finish();
                    return;
                }
                uint temp_v0 = c.V0;
                // Entry address is 0x80012820 + index * 4; index 1 reads 0x80012824.
                c.V0 = temp_v0 + 0x2820;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 10272, c.V0, temp_v0);
                temp_v1 = c.V1;
                c.V1 = temp_v1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1);
                temp_v1 = c.V1;
                temp_v0 = c.V0;
                c.V1 = temp_v1 + temp_v0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, temp_v0);
                c.V0 = b.ReadU32(c.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);

                // Declared once because all switch sections share one scope, and four cases assign
                // it.
                bool otherSlot;
                switch (c.V0)
                {
                    // Reads the per-entry word at base+0x40+(S1-1)*4 and returns 0x16 unless that
                    // word is negative.
                    case 0x8005057C:
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V1 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 12792, c.V1, temp_v0);
                        uint temp_s1 = c.S1;
                        c.V0 = temp_s1 - 0x1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, -1, c.V0, temp_s1);
                        temp_v0 = c.V0;
                        c.V0 = temp_v0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0);
                        temp_v0 = c.V0;
                        temp_v1 = c.V1;
                        c.V0 = temp_v0 + temp_v1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
                        c.V0 = b.ReadU32(c.V0 + 0x40);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 64, c.V0);
                        bool negative = (int)c.V0 < 0;
                        c.S0 = 0x16;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        if (!negative)
                        {
                            Finish();
                            return;
                        }
                        // For a negative entry, MemCardExist receives the word at base+0x3C after
                        // base+0x34 is cleared.
                        c.A0 = b.ReadU32(c.V1 + 0x3C);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 60, c.A0);
                        c.S0 = 0x17;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        b.WriteU32(c.V1 + 0x34, 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 52, 0);
                        c.RA = 0x800505B0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.MemCardExist(c, m);
                        // V0 is given S0 (0x17) before the branch, so a zero result from
                        // MemCardExist returns 0x17 through Epilogue; a nonzero result returns
                        // 0x15.
                        bool missing = c.V0 == 0;
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                        if (missing)
                        {
                            Epilogue();
                            return;
                        }
                        c.S0 = 0x15;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
                        Finish();
                        return;
                    // Runs iMCRD_LoadCard only when S1 equals the slot stored at base+0x260. It
                    // first clears [S2+4], base+0x34 and base+0x30, so the next pass through
                    // DispatchPendingState reads table entry 0.
                    case 0x800505C8:
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V1 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 12792, c.V1, temp_v0);
                        c.V0 = b.ReadU32(c.V1 + 0x260);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                        // A mismatch skips the helper and the clears, leaving the pending index at
                        // base+0x30 unchanged.
                        otherSlot = c.S1 != c.V0;
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                        if (!otherSlot)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            b.WriteU32(c.S2 + 0x4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 4, 0);
                            b.WriteU32(c.V1 + 0x34, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 52, 0);
                            b.WriteU32(c.V1 + 0x30, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 48, 0);
                            c.RA = 0x800505F4;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            iMCRD_LoadCard(c, m);
                        }
                        // Epilogue does not touch V0. Without the helper call, the 0x17 copied
                        // from S0 is returned; with it, whatever V0 holds after the helper
                        // returns.
                        Epilogue();
                        return;
                    // Same slot check and clears as the case above, then iMCRD_DoFileWrite.
                    case 0x800505FC:
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V1 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 12792, c.V1, temp_v0);
                        c.V0 = b.ReadU32(c.V1 + 0x260);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                        otherSlot = c.S1 != c.V0;
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                        if (!otherSlot)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            b.WriteU32(c.S2 + 0x4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 4, 0);
                            b.WriteU32(c.V1 + 0x34, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 52, 0);
                            b.WriteU32(c.V1 + 0x30, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 48, 0);
                            c.RA = 0x80050628;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            iMCRD_DoFileWrite(c, m);
                        }
                        Epilogue();
                        return;
                    // Same slot check and clears, then iMCRD_DoFileLoad.
                    case 0x80050630:
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V1 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 12792, c.V1, temp_v0);
                        c.V0 = b.ReadU32(c.V1 + 0x260);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                        otherSlot = c.S1 != c.V0;
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                        if (!otherSlot)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            b.WriteU32(c.S2 + 0x4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 4, 0);
                            b.WriteU32(c.V1 + 0x34, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 52, 0);
                            b.WriteU32(c.V1 + 0x30, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 48, 0);
                            c.RA = 0x8005065C;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            iMCRD_DoFileLoad(c, m);
                        }
                        Epilogue();
                        return;
                    // Same slot check and clears, then iMCRD_DoFileDelete.
                    case 0x80050664:
                        c.V0 = 0x80050000;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        temp_v0 = c.V0;
                        c.V1 = temp_v0 + 0x31F8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, 12792, c.V1, temp_v0);
                        c.V0 = b.ReadU32(c.V1 + 0x260);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 608, c.V0);
                        otherSlot = c.S1 != c.V0;
                        c.V0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                            RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                        if (!otherSlot)
                        {
                            c.A0 = c.S1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0);
                            b.WriteU32(c.S2 + 0x4, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S2 + 4, 0);
                            b.WriteU32(c.V1 + 0x34, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 52, 0);
                            b.WriteU32(c.V1 + 0x30, 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V1 + 48, 0);
                            c.RA = 0x80050690;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            iMCRD_DoFileDelete(c, m);
                        }
                        Epilogue();
                        return;
                    // Unknown table targets go to Dispatcher.Call without Epilogue, as in
                    // DispatchSyncResult.
                    default:
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }

            // Copies the pending result from S0 into V0 before Epilogue restores S0. Reversing the
            // order would return the caller's saved S0 instead.
            void Finish()
            {
                c.V0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 16, c.V0);
                Epilogue();
            }

            // Reloads RA, S2, S1 and S0 from the slots the prologue wrote and releases the
            // 0x28-byte frame. V0 is left exactly as the calling path set it.
            void Epilogue()
            {
                c.RA = b.ReadU32(c.SP + 0x24);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0x24, c.RA);
                c.S2 = b.ReadU32(c.SP + 0x20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0x20, c.S2);
                c.S1 = b.ReadU32(c.SP + 0x1C);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x1C, c.S1);
                c.S0 = b.ReadU32(c.SP + 0x18);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0x18, c.S0);
                // SP must be restored last, because every reload above is addressed relative to
                // the current frame.
                uint temp_sp_end = c.SP;
                c.SP = c.SP + 0x28;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 40, c.SP, temp_sp_end);
            }
        }
    }
}
