/*
 * Builds a three-level table for the object whose pointer arrives in A0, from a data block that is
 * reached through a formatted name. First it formats a name into a stack buffer with sprintf and
 * runs a dispatched routine on the object. It then gets a block pointer from func_800E63D4, copies
 * the block's 6-byte header into the object at offset 561 and the block's count byte into the
 * object's first byte, and reserves a 10532-byte area whose address is stored at object offset 24.
 * A read cursor in S2 then walks the block depth-first. Each 12-byte top-level record is followed
 * by its 84-byte child records, and each child by its 40-byte leaf records; every record is copied
 * to a slot chosen by the start index held in its parent. Finally the block pointer goes to
 * purgememadr, and all saved registers and the stack pointer are restored.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class nfs4_front {
        /// <summary>
        /// Works only on the CpuContext registers and emulated memory. S0–S7, FP and RA are stored
        /// in the frame and reloaded before returning, so a caller sees only memory changes and
        /// changed caller-saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadDescription__18tTournamentManager_Orig(CpuContext c, IMemory m) {
            // The cast needs m to be a PSMemory. The untyped m is still what gets passed on to
            // every callee.
            PSMemory mem = (PSMemory)m;
            uint saveSP = c.SP;
            // Frame layout of the 144 bytes: SP+16 up to SP+95 is the sprintf buffer, SP+96 holds
            // the block pointer, and SP+104 through SP+140 hold the saved registers.
            c.SP = c.SP - 144u;
            // Each PgxpCpu call mirrors the register or memory operation just done into the
            // precision tracker, and only when tracking is on. These calls never change the
            // emulated values.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -144, c.SP, saveSP);
            mem.WriteU32(c.SP + 128u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 128u, c.S6);
            // S6 holds the object pointer for the whole body. Its caller's value was stored at
            // SP+128 first, so it can be restored at the end.
            c.S6 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            saveSP = c.SP;
            // A0 is the destination buffer for sprintf, inside this frame.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, saveSP);
            // The format address is built from an upper half plus an offset: 0x80010000 + 5436 =
            // 0x8001153C.
            c.A1 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint hiA1 = c.A1;
            c.A1 = c.A1 + 5436u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5436, c.A1, hiA1);
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A3 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            // The third sprintf argument is the word at 0x80100000 + 30644, which is 0x801077B4.
            c.A2 = mem.ReadU32(c.V0 + 30644u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V0 + 30644u, c.A2);
            uint prevA3 = c.A3;
            // The fourth sprintf argument is the address 0x80010000 + 5444 = 0x80011544.
            c.A3 = c.A3 + 5444u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 5444, c.A3, prevA3);
            // These saves must all finish before the first call, because RA is overwritten at each
            // call and the S registers and FP are reused as loop state below.
            mem.WriteU32(c.SP + 140u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 140u, c.RA);
            mem.WriteU32(c.SP + 136u, c.FP);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 136u, c.FP);
            mem.WriteU32(c.SP + 132u, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 132u, c.S7);
            mem.WriteU32(c.SP + 124u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 124u, c.S5);
            mem.WriteU32(c.SP + 120u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 120u, c.S4);
            mem.WriteU32(c.SP + 116u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 116u, c.S3);
            mem.WriteU32(c.SP + 112u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 112u, c.S2);
            mem.WriteU32(c.SP + 108u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108u, c.S1);
            mem.WriteU32(c.SP + 104u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
            // Before each call, RA is set to the emulated return address, as a jal would do, so
            // that called code sees the expected RA.
            c.RA = 2147689628u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.sprintf(c, m);
            c.A0 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 22, c.A0);
            c.RA = 2147689636u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Calls the routine at this emulated address through the dispatcher, with the object
            // pointer in A0.
            Dispatcher.Call(c, m, 2147690136u);
            saveSP = c.SP;
            // The formatted name from the stack buffer goes in A0 and 16 goes in A1. The returned
            // V0 is then used as the block pointer.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, saveSP);
            c.A1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2147689648u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.func_800E63D4(c, m);
            // The block pointer is spilled to SP+96 because V0 and T0 are not kept across calls.
            // It is reloaded at each later use.
            mem.WriteU32(c.SP + 96u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 96u, c.V0);
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            uint prevS6 = c.S6;
            // The same argument order is used in the loops, where A0 is the advancing read cursor.
            // So this copies the block's first 6 bytes into the object at offset 561.
            c.A1 = c.S6 + 561u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 22, 561, c.A1, prevS6);
            c.A2 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2147689668u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.blockmove(c, m);
            // A0 = 0x80010000 + 5456 = 0x80011550, passed to reservememadr.
            c.A0 = 2147549184u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint prevA0 = c.A0;
            c.A0 = c.A0 + 5456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 5456, c.A0, prevA0);
            c.T0 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96u, c.T0);
            // 10532 = 36 + 64*84 + 128*40. That is 36 bytes of 12-byte top slots (3 of them), 64
            // child slots of 84 bytes, then 128 leaf slots of 40 bytes. This matches the offsets
            // 36 and 5412 used below.
            c.A1 = 10532u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // Byte 6 of the block is the top-level record count. It is written to the object's
            // first byte, and the outer loop re-reads it from there.
            c.V0 = mem.ReadU8(c.T0 + 6u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            mem.WriteU8(c.S6, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6, c.V0);
            c.RA = 2147689700u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.reservememadr(c, m);
            // The count is read again after the call, because V1 does not survive it.
            c.V1 = mem.ReadU8(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.T0 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.SP + 96u, c.T0);
            // FP is the top-level index i and starts at 0.
            c.FP = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            // The reserved area's address becomes the table base at object offset 24. The loops
            // reload the base from here rather than keeping it in a register.
            mem.WriteU32(c.S6 + 24u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S6 + 24u, c.V0);
            // The loops below test their condition only at the bottom, so this check keeps a zero
            // count from copying anything. With a count of zero, control goes straight to
            // purgememadr.
            if (c.V1 == 0u) {
                uint prevT0 = c.T0;
                // The cursor starts at block+7, just past the 6 header bytes and the count byte.
                c.S2 = c.T0 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 8, 7, c.S2, prevT0);
            }
            else {
                uint prevT0 = c.T0;
                c.S2 = c.T0 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 8, 7, c.S2, prevT0);
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                // The outer loop handles one top-level record per pass, i = 0 up to count-1.
                while (true) {
                    // Polling at the head of each loop lets pending interrupts run during long
                    // copy sequences.
                    Interrupts.Poll(c, m);
                    c.A2 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    {
                        uint prev = c.FP;
                        // Shifting left 16 and then arithmetic-right 16 sign-extends the low half,
                        // so the index is used as a signed 16-bit value. For example, 1 stays 1
                        // and 0xFFFF becomes -1.
                        c.V0 = c.FP << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 16, c.V0, prev);
                    }
                    {
                        uint prev = c.V0;
                        c.S1 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 2, 16, c.S1, prev);
                    }
                    {
                        uint prev = c.S1;
                        // S0 = 2i + i = 3i, and the shift below makes it 12i. For example, i = 2
                        // gives 24.
                        c.S0 = c.S1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 17, 1, c.S0, prev);
                    }
                    {
                        uint prevS0 = c.S0;
                        uint prevS1 = c.S1;
                        c.S0 = prevS0 + prevS1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, prevS0, prevS1);
                    }
                    // A1 = base + 12i, the slot for top-level record i.
                    c.A1 = mem.ReadU32(c.S6 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S6 + 24u, c.A1);
                    {
                        uint prev = c.S0;
                        c.S0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 2, c.S0, prev);
                    }
                    {
                        uint prevA1 = c.A1;
                        uint prevS0 = c.S0;
                        c.A1 = prevA1 + prevS0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 16, c.A1, prevA1, prevS0);
                    }
                    c.RA = 2147689764u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Copies 12 bytes from the cursor into slot i. A0 was set to the cursor before
                    // loop entry or at the end of the previous pass.
                    nfs4_nfs4.blockmove(c, m);
                    c.A2 = mem.ReadU32(c.S6 + 24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S6 + 24u, c.A2);
                    {
                        uint prevA2 = c.A2;
                        uint prevS0 = c.S0;
                        // S0 now points at the copied slot. Its fields are read from the copy, not
                        // from the block.
                        c.S0 = prevA2 + prevS0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 6, 16, c.S0, prevA2, prevS0);
                    }
                    // Byte 2 of the slot is the first child index, and byte 0 is the child count.
                    c.S4 = mem.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(20);
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
                    {
                        uint prevV1 = c.V1;
                        uint prevV0 = c.V0;
                        c.V0 = prevV1 + prevV0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, prevV1, prevV0);
                    }
                    {
                        uint prevV1 = c.V1;
                        uint prevV0 = c.V0;
                        // Both fields are bytes from 0 to 255, so start < start + count is true
                        // exactly when the count is nonzero. For example, start 5 with count 3
                        // gives 5 < 8, so children 5, 6 and 7 are read.
                        c.V0 = (int)prevV1 < (int)prevV0 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, prevV1, prevV0);
                    }
                    // The cursor moves 12 bytes past the top-level record whether or not it has
                    // children.
                    if (c.V0 == 0u) {
                        uint prevS2 = c.S2;
                        c.S2 = c.S2 + 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, prevS2);
                    }
                    else {
                        uint outerS2 = c.S2;
                        c.S2 = c.S2 + 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 12, c.S2, outerS2);
                        // S7 keeps the child start for the end test, and S5 keeps i because S1 is
                        // reused for the child offset. S4 runs as the child index k.
                        c.S7 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 3, c.S7);
                        c.S5 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 17, c.S5);
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        // The middle loop copies one child record per pass.
                        while (true) {
                            Interrupts.Poll(c, m);
                            {
                                uint prev = c.S4;
                                // This sequence sign-extends k, then forms 5k, 20k, 21k and
                                // finally 84k in S1. For example, k = 2 gives 168.
                                c.V1 = c.S4 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 20, 16, c.V1, prev);
                            }
                            {
                                uint prev = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                            }
                            {
                                uint prev = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
                            }
                            {
                                uint prevV0 = c.V0;
                                uint prevV1 = c.V1;
                                c.V0 = prevV0 + prevV1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prevV0, prevV1);
                            }
                            {
                                uint prev = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                            }
                            {
                                uint prevV0 = c.V0;
                                uint prevV1 = c.V1;
                                c.V0 = prevV0 + prevV1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prevV0, prevV1);
                            }
                            {
                                uint prev = c.V0;
                                c.S1 = c.V0 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 2, 2, c.S1, prev);
                            }
                            {
                                uint prev = c.S1;
                                // A1 = base + 36 + 84k, so child slots start right after the
                                // top-level slots. For example, k = 2 gives base + 204.
                                c.A1 = c.S1 + 36u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 17, 36, c.A1, prev);
                            }
                            {
                                // A2 holds the base here: it was loaded before the middle loop on
                                // the first pass, and reloaded at the end of each pass.
                                uint prevA2 = c.A2;
                                uint prevA1 = c.A1;
                                c.A1 = prevA2 + prevA1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, prevA2, prevA1);
                            }
                            c.A2 = 84u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 2147689860u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Copies the 84-byte child record from the cursor into child slot k.
                            nfs4_nfs4.blockmove(c, m);
                            c.A2 = mem.ReadU32(c.S6 + 24u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S6 + 24u, c.A2);
                            {
                                uint prevA2 = c.A2;
                                uint prev = c.S1;
                                // V0 is base + 84k, so offsets 37 and 38 below are bytes 1 and 2
                                // of child slot k.
                                c.V0 = prevA2 + prev;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 17, c.V0, prevA2, prev);
                            }
                            // Byte 2 of the child slot is the first leaf index, and byte 1 is the
                            // leaf count.
                            c.S0 = mem.ReadU8(c.V0 + 38u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
                            c.V0 = mem.ReadU8(c.V0 + 37u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.V1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 16, c.V1);
                            {
                                uint prevV1 = c.V1;
                                uint prevV0 = c.V0;
                                c.V0 = prevV1 + prevV0;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, prevV1, prevV0);
                            }
                            {
                                uint prevV1 = c.V1;
                                uint prevV0 = c.V0;
                                // As at the top level, this is true exactly when the leaf count is
                                // nonzero.
                                c.V0 = (int)prevV1 < (int)prevV0 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, prevV1, prevV0);
                            }
                            if (c.V0 == 0u) {
                                uint prevS2 = c.S2;
                                // The cursor moves past the 84-byte child whether or not it has
                                // leaves.
                                c.S2 = c.S2 + 84u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 84, c.S2, prevS2);
                            }
                            else {
                                uint prevS2 = c.S2;
                                c.S2 = c.S2 + 84u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 84, c.S2, prevS2);
                                // S3 keeps the leaf start, and S0 runs as the leaf index j.
                                c.S3 = c.V1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
                                // The inner loop copies one leaf record per pass.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.A0 = c.S2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                    {
                                        uint prev = c.S0;
                                        c.V0 = c.S0 << 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, prev);
                                    }
                                    {
                                        uint prev = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                                    }
                                    {
                                        uint prev = c.V0;
                                        // This computes 5j and then 40j. Adding 5412, which is 36
                                        // + 64*84, places the leaves after the 64 child slots. For
                                        // example, j = 3 gives base + 5532.
                                        c.A1 = c.V0 << 2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 2, 2, c.A1, prev);
                                    }
                                    {
                                        uint prevA1 = c.A1;
                                        uint prevV0 = c.V0;
                                        c.A1 = prevA1 + prevV0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, prevA1, prevV0);
                                    }
                                    {
                                        uint prev = c.A1;
                                        c.A1 = c.A1 << 3;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 3, c.A1, prev);
                                    }
                                    {
                                        uint prev = c.A1;
                                        c.A1 = c.A1 + 5412u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 5412, c.A1, prev);
                                    }
                                    {
                                        uint prevA2 = c.A2;
                                        uint prevA1 = c.A1;
                                        c.A1 = prevA2 + prevA1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 6, 5, c.A1, prevA2, prevA1);
                                    }
                                    c.A2 = 40u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.RA = 2147689944u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // Copies the 40-byte leaf record from the cursor into leaf
                                    // slot j.
                                    nfs4_nfs4.blockmove(c, m);
                                    {
                                        uint prev = c.S0;
                                        // Advances to j+1.
                                        c.V1 = c.S0 + 1u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 16, 1, c.V1, prev);
                                    }
                                    c.S0 = c.V1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                                    c.A2 = mem.ReadU32(c.S6 + 24u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S6 + 24u, c.A2);
                                    {
                                        uint prev = c.V1;
                                        c.V1 = c.V1 << 16;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                                    }
                                    {
                                        uint prevA2 = c.A2;
                                        uint prev = c.S1;
                                        // S1 still holds 84k, so this re-reads the leaf count from
                                        // the same child slot.
                                        c.V0 = prevA2 + prev;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 6, 17, c.V0, prevA2, prev);
                                    }
                                    c.V0 = mem.ReadU8(c.V0 + 37u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    {
                                        uint prev = c.V1;
                                        c.V1 = (uint)((int)c.V1 >> 16);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, prev);
                                    }
                                    {
                                        uint prevS3 = c.S3;
                                        uint prevV0 = c.V0;
                                        c.V0 = prevS3 + prevV0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, prevS3, prevV0);
                                    }
                                    {
                                        uint prevV1 = c.V1;
                                        uint prevV0 = c.V0;
                                        // The loop continues while j+1 < start + count. For
                                        // example, start 10 with count 2 copies leaves 10 and 11
                                        // and then stops.
                                        c.V1 = (int)prevV1 < (int)prevV0 ? 1u : 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, prevV1, prevV0);
                                    }
                                    // On exit, the last leaf's 40 bytes are skipped after the
                                    // loop. This way each leaf moves the cursor forward exactly
                                    // once.
                                    if (c.V1 == 0u) break;
                                    {
                                        uint prev = c.S2;
                                        c.S2 = c.S2 + 40u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 40, c.S2, prev);
                                    }
                                }
                                {
                                    uint prev = c.S2;
                                    c.S2 = c.S2 + 40u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 40, c.S2, prev);
                                }
                            }
                            {
                                uint prev = c.S4;
                                // Advances to k+1. The end test uses the count byte of top-level
                                // slot i, found at base + 12*S5, together with the saved start in
                                // S7.
                                c.V0 = c.S4 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, 1, c.V0, prev);
                            }
                            c.S4 = c.V0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 2, c.S4);
                            {
                                uint prev = c.V0;
                                c.V0 = c.V0 << 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                            }
                            {
                                uint prev = c.S5;
                                c.V1 = c.S5 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 21, 1, c.V1, prev);
                            }
                            {
                                uint prevV1 = c.V1;
                                uint prevS5 = c.S5;
                                c.V1 = prevV1 + prevS5;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 21, c.V1, prevV1, prevS5);
                            }
                            // Reloading the base also leaves A2 ready for the next pass's address
                            // calculation.
                            c.A2 = mem.ReadU32(c.S6 + 24u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S6 + 24u, c.A2);
                            {
                                uint prev = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
                            }
                            {
                                uint prevA2 = c.A2;
                                uint prevV1 = c.V1;
                                c.V1 = prevA2 + prevV1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 6, 3, c.V1, prevA2, prevV1);
                            }
                            c.V1 = mem.ReadU8(c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            {
                                uint prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 16);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                            }
                            {
                                uint prevS7 = c.S7;
                                uint prevV1 = c.V1;
                                c.V1 = prevS7 + prevV1;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 23, 3, c.V1, prevS7, prevV1);
                            }
                            {
                                uint prevV0 = c.V0;
                                uint prevV1 = c.V1;
                                c.V0 = (int)prevV0 < (int)prevV1 ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prevV0, prevV1);
                            }
                            // Exits when k reaches child start + child count. Otherwise, the
                            // cursor goes to A0 for the next child copy.
                            if (c.V0 == 0u) break;
                            c.A0 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                        }
                        c.A0 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                    }
                    {
                        uint prev = c.FP;
                        // Advances to i+1, sign-extended, and compares it with the count byte in
                        // the object's first byte.
                        c.V0 = c.FP + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 30, 1, c.V0, prev);
                    }
                    c.FP = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(30, 2, c.FP);
                    {
                        uint prev = c.V0;
                        c.V0 = c.V0 << 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    }
                    c.V1 = mem.ReadU8(c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    {
                        uint prev = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, prev);
                    }
                    {
                        uint prevV0 = c.V0;
                        uint prevV1 = c.V1;
                        c.V0 = (int)prevV0 < (int)prevV1 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, prevV0, prevV1);
                    }
                    // Exits after the last top-level record. Otherwise, the cursor goes to A0 for
                    // the next 12-byte copy.
                    if (c.V0 == 0u) break;
                    c.A0 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                }
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            }
            // Reached only after every record has been copied out of the block. The spilled block
            // pointer is passed to purgememadr.
            c.A0 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 96u, c.A0);
            c.RA = 2147690088u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            nfs4_nfs4.purgememadr(c, m);
            // Restores RA, FP and S0–S7 from the frame. The stack pointer is restored last so that
            // these reads still address this frame.
            c.RA = mem.ReadU32(c.SP + 140u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 140u, c.RA);
            c.FP = mem.ReadU32(c.SP + 136u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 136u, c.FP);
            c.S7 = mem.ReadU32(c.SP + 132u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 132u, c.S7);
            c.S6 = mem.ReadU32(c.SP + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 128u, c.S6);
            c.S5 = mem.ReadU32(c.SP + 124u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 124u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 120u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 116u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 112u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104u, c.S0);
            {
                uint prev = c.SP;
                c.SP = c.SP + 144u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 144, c.SP, prev);
            }
        }
    }
}
