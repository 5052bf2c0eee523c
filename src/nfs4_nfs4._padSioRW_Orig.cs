/*
 * Exchanges one byte with a device whose status and data sit behind a pointer held in a global
 * word, for a record whose address arrives in A0, and updates that record. All register state
 * lives in the CpuContext and all data goes through PSMemory. _padSioRW2 is the entry point: it
 * runs the hook in slot 2401 when one is set, and otherwise runs _padSioRW_Orig. A negative A1
 * resets the record's bytes at +68 and +69, writes the complement of A1 and waits on chkRC2wait. A
 * non-negative A1 waits on status bits, writes A1's low byte and appends the byte read to the
 * buffer at +60; V0 returns that byte, or -20 when chkRC2wait stops the final wait.
 */
namespace Recompiled {
    public static partial class nfs4_nfs4 {
        /// <summary>
        /// Takes the record pointer in A0 and a byte or mode in A1, and returns its result in V0.
        /// It preserves S0, S1, S2, RA and SP for the caller through a 32-byte stack frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void _padSioRW_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // Throws InvalidCastException if the memory passed in is not a PSMemory; every read
            // and write below goes through this typed reference.
            RecompOne.Runtime.Memory.PSMemory mem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint temp_sp_0;
            uint temp_at_0;
            uint temp_v0_18;
            uint temp_t4_0;
            uint temp_a0_4;
            uint temp_v0_0;
            uint temp_v0_2;
            uint temp_v0_13;
            uint temp_v0_10;
            uint temp_v0_9;
            uint temp_v0_8;
            uint temp_t0;
            uint temp_t4;
            // Frame layout: S0 at SP+16, S1 at SP+20, S2 at SP+24 and RA at SP+28. Each is read
            // back at L1, and SP is restored last.
            temp_sp_0 = c.SP;
            c.SP = temp_sp_0 - 32u;
            // Each PgxpCpu call runs only while Pgxp.CpuTracking is set, and passes on the
            // operation just done (register numbers, immediate, result and inputs); the actual
            // work is in the lines around them.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -32, c.SP, temp_sp_0);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            // S0 holds the record pointer for the whole method, because A0 is reused below for
            // bytes read from the device.
            c.S0 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 24u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            // S2 keeps A1 past the chkRC2wait calls; its sign picks the branch and its low byte,
            // or its complement, is what gets written.
            c.S2 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 5, c.S2);
            mem.WriteU32(c.SP + 28u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            uint temp_v0_4;
            uint temp_v0_7;
            uint temp_v0_5;
            uint temp_v0_1;
            uint temp_s2;
            uint temp_s1;
            temp_s2 = c.S2;
            // A signed test: for example A1 = 0x41 takes the normal path below the if, while A1 =
            // 0xFFFFFFFE has its top bit set and takes the reset branch.
            if ((int)temp_s2 >= 0) {
                mem.WriteU32(c.SP + 20u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            } else {
                // S1 is saved in both arms before either arm overwrites it with the returned byte.
                mem.WriteU32(c.SP + 20u, c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20u, c.S1);
                c.V0 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // Loads the device pointer from the global word. This code reads it again before
                // each later use instead of keeping it in a register.
                c.V0 = mem.ReadU32(c.V0 - 28724u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28724u, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 64u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 64u, c.V1);
                // The data byte is captured before any waiting; it is what this branch returns.
                c.A0 = mem.ReadU8(c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                c.V0 = 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Sets +68 to 255 and +69 to 1. Because both fields are written as bytes, the next
                // normal call's increment of +68 wraps 255 to 0.
                mem.WriteU8(c.S0 + 68u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 68u, c.V0);
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 69u, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 69u, c.V0);
                // Writes the low byte of ~A1 through the pointer stored at record +64; for example
                // A1 = -2 gives 1, and A1 = -1 gives 0.
                temp_at_0 = 0u | temp_s2;
                c.V0 = ~(temp_at_0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 18, c.V0, 0u, temp_s2);
                mem.WriteU8(c.V1, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 28724u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 28724u, c.V1);
                c.V0 = mem.ReadU16(c.V1 + 4u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                temp_v0_18 = c.V0;
                c.V0 = c.V0 & 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_18);
                // Bit 0 of the half-word at device +4 is checked once first, so the spin loop runs
                // only when the bit is still clear.
                if (c.V0 != 0) {
                    temp_s1 = c.A0;
                    c.S1 = c.A0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 4, 255, c.S1, temp_s1);
                } else {
                    temp_s1 = c.A0;
                    c.S1 = c.A0 & 255u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 4, 255, c.S1, temp_s1);
                    do {
                        // Each pass calls Interrupts.Poll before reading the status again, so the
                        // runtime gets a turn inside what would otherwise be a tight spin on one
                        // address.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU16(c.V1 + 4u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                        temp_v0_4 = c.V0;
                        c.V0 = c.V0 & 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 1, c.V0, temp_v0_4);
                    } while (c.V0 == 0);
                }
                // Repeats until chkRC2wait leaves a nonzero V0; nothing else exits this loop and
                // there is no pass limit. The complement computed in the body is overwritten by
                // the next call and is computed again after the loop.
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // RA is given a fixed value before the call; the caller's RA is restored from
                    // SP+28 at L1, so this value never reaches the caller.
                    c.RA = 2148555608u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    chkRC2wait(c, m);
                    if (c.V0 != 0) {
                        break;
                    }
                    temp_v0_5 = 0u | c.S2;
                    c.V0 = ~(temp_v0_5);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 18, c.V0, 0u, c.S2);
                } while (true);
                temp_v0_7 = 0u | c.S2;
                c.V0 = ~(temp_v0_7);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 0, 18, c.V0, 0u, c.S2);
                c.V1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V1 = mem.ReadU32(c.V1 - 28724u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 28724u, c.V1);
                // This time the complemented A1 byte goes to the device pointer itself, not to the
                // pointer at record +64.
                mem.WriteU8(c.V1, (byte)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.V0);
                // Returns the byte captured before the waits, masked to 0..255.
                c.V0 = c.S1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
                goto L1;
            }
            c.V0 = mem.ReadU32(c.S0 + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 60u, c.V0);
            // Reads the first byte of the buffer at +60. Since a byte is at most 255, the shift by
            // 4 leaves its high nibble: 0x83 gives 8.
            c.V0 = mem.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.V1 = 8u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            temp_v0_13 = c.V0;
            c.V0 = (uint)((int)temp_v0_13 >> 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, c.V0, temp_v0_13);
            // A2 ends up as 34 only when that nibble is 8 and +68 is at least 9; every other case
            // keeps 136. Examples: first byte 0x81 with +68 = 9 gives 34, and with +68 = 8 gives
            // 136.
            if (c.V0 != c.V1) {
                c.A2 = 136u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 528482304u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            } else {
                c.A2 = 136u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = mem.ReadU8(c.S0 + 68u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                temp_v0_0 = c.V0;
                c.V0 = c.V0 < 9u ? 1u : 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 9, c.V0, temp_v0_0);
                if (c.V0 != 0) {
                    c.V0 = 528482304u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 528482304u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.A2 = 34u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    c.V0 = 528482304u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            }
            temp_v0_1 = c.V0;
            // The combined value is used as an address; the half-word read from it is later stored
            // into the second of two adjacent global words.
            c.V0 = c.V0 | 4384u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 4384, c.V0, temp_v0_1);
            c.A1 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
            c.A1 = mem.ReadU32(c.A1 - 28724u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.A1 - 28724u, c.A1);
            c.A0 = mem.ReadU16(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.V0, c.A0);
            c.V1 = mem.ReadU16(c.A1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A1 + 4u, c.V1);
            c.V0 = 430u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            temp_at_0 = 2148859904u;
            c.At = temp_at_0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            // Stores the constant 430 and then the half-word just read into two global words 4
            // bytes apart.
            mem.WriteU32((c.At - 25112) + 0u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.At - 25112u, c.V0);
            temp_at_0 = 2148859904u;
            c.At = temp_at_0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(1, c.At);
            mem.WriteU32((c.At - 25108) + 0u, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.At - 25108u, c.A0);
            temp_v0_2 = c.V1;
            c.V1 = c.V1 & 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 2, c.V1, temp_v0_2);
            // Waits on bit 1 of the same status half-word at device +4, again skipping the loop
            // when the bit is already set.
            if (c.V1 != 0) {
                c.V1 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 5, c.V1);
            } else {
                c.V1 = c.A1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 5, c.V1);
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU16(c.V1 + 4u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 4u, c.V0);
                    temp_t0 = c.V0;
                    c.V0 = c.V0 & 2u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 2, c.V0, temp_t0);
                } while (c.V0 == 0);
            }
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28724u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28724u, c.V0);
            c.V1 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // A second global word supplies another pointer; bit 7 of the word it addresses is the
            // condition for the next wait.
            c.V1 = mem.ReadU32(c.V1 - 28728u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V1 - 28728u, c.V1);
            // The data byte is read before A2 is written and before the bit-7 wait, so the byte
            // stored and returned is the one present at this point.
            c.A0 = mem.ReadU8(c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            // A2, the 136 or 34 chosen above, is written as a half-word at device +14, only after
            // bit 1 has been seen.
            mem.WriteU16(c.V0 + 14u, (ushort)c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6, c.V0 + 14u, c.A2);
            c.V0 = mem.ReadU32(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
            temp_t4 = c.V0;
            c.V0 = c.V0 & 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, temp_t4);
            // If bit 7 is already set, the wait and its chkRC2wait calls are skipped entirely.
            if (c.V0 != 0) {
                temp_t4_0 = c.A0;
                c.S1 = c.A0 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 4, 255, c.S1, temp_t4_0);
            } else {
                temp_t4_0 = c.A0;
                c.S1 = c.A0 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(17, 4, 255, c.S1, temp_t4_0);
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2148555820u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // Each pass calls chkRC2wait before checking bit 7 again. A nonzero result
                    // returns 4294967276, which reads as -20 as a signed int, and skips the device
                    // write and the record updates, so +68, +69 and the buffer stay unchanged.
                    chkRC2wait(c, m);
                    if (c.V0 != 0) {
                        c.V0 = 4294967276u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                        goto L1;
                    }
                    c.V0 = 4294967276u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    c.V0 = 2148794368u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU32(c.V0 - 28728u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28728u, c.V0);
                    c.V0 = mem.ReadU32(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0);
                    temp_v0_8 = c.V0;
                    c.V0 = c.V0 & 128u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, temp_v0_8);
                } while (c.V0 == 0);
            }
            c.V0 = 2148794368u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU32(c.V0 - 28724u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28724u, c.V0);
            // Only after both waits succeed does the low byte of A1 reach the device; for example
            // A1 = 0x1A5 writes 0xA5.
            mem.WriteU8(c.V0, (byte)c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0, c.S2);
            c.V0 = mem.ReadU8(c.S0 + 69u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            c.A0 = mem.ReadU8(c.S0 + 68u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
            c.V1 = mem.ReadU32(c.S0 + 60u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 60u, c.V1);
            temp_v0_9 = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_9);
            temp_t4_0 = c.V1;
            temp_a0_4 = c.A0;
            // The buffer address is the +60 pointer plus the old +68 value. For example, with +68
            // = 2 and +69 = 5, the byte goes to buffer +2, +69 becomes 6, and then +68 becomes 3.
            c.V1 = temp_t4_0 + temp_a0_4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, temp_t4_0, temp_a0_4);
            mem.WriteU8(c.S0 + 69u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 69u, c.V0);
            mem.WriteU8(c.V1 + 0u, (byte)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V1, c.S1);
            // +68 is read again after the buffer store and then incremented; the byte write keeps
            // only the low 8 bits, so 255 becomes 0.
            c.V0 = mem.ReadU8(c.S0 + 68u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            temp_v0_10 = c.V0;
            c.V0 = c.V0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, temp_v0_10);
            mem.WriteU8(c.S0 + 68u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 68u, c.V0);
            c.V0 = c.S1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
            // Shared exit for the reset branch, the -20 return and the normal path, each of which
            // has already set V0.
            L1:
            c.RA = mem.ReadU32(c.SP + 28u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            temp_sp_0 = c.SP;
            c.SP = c.SP + 32u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 32, c.SP, temp_sp_0);
            return;
        }

        /// <summary>
        /// Entry point: if hook slot 2401 holds a delegate, that delegate runs instead of the
        /// original and the original is not run; otherwise the call goes to _padSioRW_Orig with the
        /// same context and memory.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::RecompOne.Runtime.Modding.HookSlot(2401)]
        public static void _padSioRW2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The slot is read on every call, so setting or clearing the hook takes effect on the
            // next call.
            global::System.Action<RecompOne.Runtime.Context.CpuContext, RecompOne.Runtime.Memory.IMemory> __hook = __HookSlots[2401];
            if ((object)__hook != null) {
                __hook(c, m);
                return;
            }
            _padSioRW_Orig(c, m);
        }
    }
}
