/*
 * Sets up a sound-state block in emulated memory through CpuContext c and PSMemory b. It stores
 * six addresses in a table and waits for a status halfword to clear. It then writes a series of
 * halfword fields reached through a pointer kept at base+1300, and clears two bits of SR around a
 * DMACallback_nfs4 call. After that it queues work through iSNDdmqueue, resets one 16-byte record
 * per counted entry, and calls func_800FFAEC, iSNDpsxfxinit and addtimer, with addexit called only
 * while a flag byte at the base is zero. RA, S1 and S0 are saved in a 40-byte stack frame and
 * restored before returning with V0 = 0, and each register or memory step is mirrored to PgxpCpu
 * when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class nfs4_nfs4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDinit_Orig(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory, since
            // every load and store below goes through b.
            PSMemory b = (PSMemory) m;
            uint t9 = c.SP;
            // The 40-byte frame holds S0 at SP+24, S1 at SP+28 and RA at SP+32. The word at SP+16
            // is set to zero just before iSNDdmqueue is called.
            c.SP = c.SP - 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, t9);
            // T2, T1, T0, A3, A2 and A1 each take the same upper value 528482304 and OR in a
            // different low offset. The low 16 bits of that value are zero, so the OR acts as
            // addition, e.g. 528482304 | 4116 = 528486420.
            c.T2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
            uint t6 = c.T2;
            c.T2 = c.T2 | 4116u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(10, 10, 4116, c.T2, t6);
            c.T1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            uint t3 = c.T1;
            c.T1 = c.T1 | 4288u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(9, 9, 4288, c.T1, t3);
            c.T0 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            uint t6han = c.T0;
            c.T0 = c.T0 | 4292u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, 4292, c.T0, t6han);
            c.A3 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            uint a3 = c.A3;
            c.A3 = c.A3 | 4296u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, 4296, c.A3, a3);
            c.A2 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint a2 = c.A2;
            c.A2 = c.A2 | 4336u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, 4336, c.A2, a2);
            c.A1 = 528482304u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            uint a1 = c.A1;
            c.A1 = c.A1 | 7168u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 7168, c.A1, a1);
            // A0 becomes the block base, 2148859904 - 29612 = 2148830292. The same base is rebuilt
            // later in S1 and S0 because A0 is reused as a call argument.
            c.A0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint t9_1 = c.A0;
            c.A0 = c.A0 - 29612u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -29612, c.A0, t9_1);
            c.V0 = 65u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32(c.SP + 32u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32u, c.RA);
            b.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            b.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            // The halfword 65 goes to base+1306, and 8192 goes to base+1308 further down.
            b.WriteU16(c.A0 + 1306u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 1306u, c.V0);
            // This is a read-modify-write of the word at A2: the bits of 720896 are ORed in and
            // every other bit already set there is kept.
            c.V0 = b.ReadU32(c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);
            c.V1 = 720896u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint v0_1 = c.V0;
            uint v1 = c.V1;
            c.V0 = v0_1 | v1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, v0_1, v1);
            b.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);
            // The halfwords at A1+384, +386 and +426 are zeroed, and the 384/386 pair is then
            // written with zero a second time, in this order.
            b.WriteU16(c.A1 + 384u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 384u, 0u);
            b.WriteU16(c.A1 + 386u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 386u, 0u);
            b.WriteU16(c.A1 + 426u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 426u, 0u);
            b.WriteU16(c.A1 + 384u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 384u, 0u);
            b.WriteU16(c.A1 + 386u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 386u, 0u);
            // The halfword at A1+430 is read here but only tested after the table stores, masked
            // to its low 11 bits. For example, 2048 masks to 0 and skips the wait, while 2049
            // masks to 1 and enters it.
            c.V1 = b.ReadU16(c.A1 + 430u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 430u, c.V1);
            c.V0 = 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.A0 + 1308u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 1308u, c.V0);
            // The six addresses from T2 through A1 land one word apart at base+1276 to base+1296.
            // Base+1296 later supplies the start of the record array used by the loop below.
            b.WriteU32(c.A0 + 1276u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 1276u, c.T2);
            b.WriteU32(c.A0 + 1280u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 1280u, c.T1);
            b.WriteU32(c.A0 + 1284u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 1284u, c.T0);
            b.WriteU32(c.A0 + 1288u, c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0 + 1288u, c.A3);
            b.WriteU32(c.A0 + 1292u, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.A0 + 1292u, c.A2);
            b.WriteU32(c.A0 + 1296u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 1296u, c.A1);
            uint v1_1 = c.V1;
            c.V1 = c.V1 & 2047u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 2047, c.V1, v1_1);
            // Both branches store A1 at base+1300, and every later field write reads its pointer
            // back from that slot. Only the nonzero branch goes on to wait.
            if (c.V1 == 0u) {
                b.WriteU32(c.A0 + 1300u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 1300u, c.A1);
            } else {
                b.WriteU32(c.A0 + 1300u, c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A0 + 1300u, c.A1);
                c.V1 = 528482304u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint v1_2 = c.V1;
                c.V1 = c.V1 | 7168u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 7168, c.V1, v1_2);
                // The wait loop has no iteration limit. It ends only when the low 11 bits of the
                // halfword at 528482304+7168+430 read zero, and Interrupts.Poll runs on each pass
                // so that value can change between reads.
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = b.ReadU16(c.V1 + 430u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 430u, c.V0);
                    uint v0_2 = c.V0;
                    c.V0 = c.V0 & 2047u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2047, c.V0, v0_2);
                } while (c.V0 != 0);
            }
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0_3 = c.V0;
            // S1 holds the base for the field writes here and later seeds A3 and A1 for the record
            // loop.
            c.S1 = c.V0 - 29612u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, -29612, c.S1, v0_3);
            // Each write reloads the pointer from base+1300 instead of keeping it in a register.
            // The writes set 4 at +428 and zero +400 to +406 and +432 to +438.
            c.V1 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1300u, c.V1);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU16(c.V1 + 428u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 428u, c.V0);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            b.WriteU16(c.V0 + 400u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 400u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            b.WriteU16(c.V0 + 402u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 402u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            b.WriteU16(c.V0 + 404u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 404u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            b.WriteU16(c.V0 + 406u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 406u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            c.A0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            b.WriteU16(c.V0 + 432u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 432u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            c.A1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            b.WriteU16(c.V0 + 434u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 434u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            uint a1_1 = c.A1;
            c.A1 = c.A1 - 18752u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -18752, c.A1, a1_1);
            b.WriteU16(c.V0 + 436u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 436u, 0u);
            c.V0 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 1300u, c.V0);
            // S0 keeps the current SR value. At = 4294966270 differs from all-ones by 1025, so the
            // AND clears only the bits worth 1 and 1024.
            c.S0 = c.SR;
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.At = 4294966270u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);
            uint s0 = c.S0;
            uint at = c.At;
            c.T0 = s0 & at;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(8, 16, 1, c.T0, s0, at);
            // SR holds the cleared bits only until the DMACallback_nfs4 call returns, and the
            // saved value is written back from S0 on the next line after it.
            c.SR = c.T0;
            b.WriteU16(c.V0 + 438u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 438u, 0u);
            c.V1 = b.ReadU32(c.S1 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 1300u, c.V1);
            uint v0 = 0u;
            c.V0 = 49152u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 49152, c.V0, v0);
            // The halfword 49152 is written to pointer+426 before the callback runs. The same
            // field is read back and ORed with 1 further down.
            b.WriteU16(c.V1 + 426u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
            // RA gets a distinct constant before each call in this method, so callees that read
            // c.RA see a different value at each call site.
            c.RA = 2148532752u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            DMACallback_nfs4(c, m);
            c.SR = c.S0;
            // The iSNDdmqueue arguments are A0 = 2148794368 - 32544 = 2148761824, A1 = 4096, A2 =
            // 16 and A3 = 1, with a zero word at SP+16.
            c.A0 = 2148794368u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint a0 = c.A0;
            c.A0 = c.A0 - 32544u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -32544, c.A0, a0);
            c.A1 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            b.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
            c.RA = 2148532784u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDdmqueue(c, m);
            c.V0 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint v0_4 = c.V0;
            // V1 = 2148859904 - 29796 = 2148830108, which is 184 bytes below the base. The byte at
            // V1+17 is the entry count, and a count of zero skips the record loop entirely.
            c.V1 = c.V0 - 29796u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -29796, c.V1, v0_4);
            c.V0 = b.ReadU8(c.V1 + 17u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            } else {
                // Before the loop, A2 holds the value 512 written into each record and T1 is all
                // ones, so its byte store writes 255. T0 keeps the count address, while A3 and A1
                // both start at the base.
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.A2 = 512u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.T1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
                c.T0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 3, c.T0);
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
                c.A1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);
                // Pass i resets the 16-byte record at (word at base+1296) + i*16. Offsets 0, 2, 4,
                // 8 and 10 are zeroed, and offsets 6 and 14 receive 512.
                while (true) {
                    Interrupts.Poll(c, m);
                    uint a0_1 = c.A0;
                    c.V0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, a0_1);
                    c.V1 = b.ReadU32(c.A3 + 1296u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 + 1296u, c.V1);
                    uint a0_2 = c.A0;
                    c.A0 = c.A0 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, a0_2);
                    uint v1_3 = c.V1;
                    uint v0_5 = c.V0;
                    c.V1 = v1_3 + v0_5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, v1_3, v0_5);
                    b.WriteU16(c.V1, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1, 0u);
                    b.WriteU16(c.V1 + 2u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 2u, 0u);
                    b.WriteU16(c.V1 + 4u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 4u, 0u);
                    b.WriteU16(c.V1 + 6u, (ushort) c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 6u, c.A2);
                    b.WriteU16(c.V1 + 14u, (ushort) c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 14u, c.A2);
                    b.WriteU16(c.V1 + 8u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 8u, 0u);
                    b.WriteU16(c.V1 + 10u, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 10u, 0u);
                    // A separate 44-byte stride runs from the base, and 255 is written at A1+255
                    // on each pass. For example, at i = 2, A1 = base+88 and the byte goes to
                    // base+343.
                    b.WriteU8(c.A1 + 255u, (byte) c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 255u, c.T1);
                    // The count is re-read on every pass after A0 has been incremented, so a
                    // change made during Interrupts.Poll moves the bound. With a count of 3,
                    // passes run for i = 0, 1 and 2. The signed compare behaves as unsigned here
                    // because the count is a byte from 0 to 255.
                    c.V0 = b.ReadU8(c.T0 + 17u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint a0_3 = c.A0;
                    uint v0_6 = c.V0;
                    c.V0 = ((int) a0_3 < (int) v0_6) ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, a0_3, v0_6);
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint a1_2 = c.A1;
                    c.A1 = c.A1 + 44u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 44, c.A1, a1_2);
                }
                // This final step leaves A1 at base + 44*count, e.g. base+132 for a count of 3.
                uint a1_3 = c.A1;
                c.A1 = c.A1 + 44u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 44, c.A1, a1_3);
            }
            // The argument for func_800FFAEC is 16711680 | 65535 = 16777215, meaning the low 24
            // bits are set.
            c.A0 = 16711680u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint a0_4 = c.A0;
            c.A0 = c.A0 | 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 65535, c.A0, a0_4);
            c.RA = 2148532908u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_800FFAEC(c, m);
            // S1 keeps 2148859904 so that S1 - 29612 below addresses the flag byte at the base,
            // while S0 holds the base itself.
            c.S1 = 2148859904u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            uint s1 = c.S1;
            c.S0 = c.S1 - 29612u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 17, -29612, c.S0, s1);
            c.V1 = b.ReadU32(c.S0 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1300u, c.V1);
            uint v0_7 = 0u;
            c.V0 = 65534u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65534, c.V0, v0_7);
            // The writes put 65534 at +418 and 16383 at both +384 and +386, overwriting the zeros
            // written earlier to those two fields.
            b.WriteU16(c.V1 + 418u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 418u, c.V0);
            c.V0 = b.ReadU32(c.S0 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1300u, c.V0);
            c.V1 = 16383u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            b.WriteU16(c.V0 + 384u, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 384u, c.V1);
            c.V0 = b.ReadU32(c.S0 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 1300u, c.V0);
            b.WriteU16(c.V0 + 386u, (ushort) c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 386u, c.V1);
            c.V1 = b.ReadU32(c.S0 + 1300u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 1300u, c.V1);
            // Bit 1 is ORed into the current value at +426 rather than written outright. If that
            // field still holds 49152, it becomes 49153.
            c.V0 = b.ReadU16(c.V1 + 426u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 426u, c.V0);
            uint v0_8 = c.V0;
            c.V0 = c.V0 | 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, v0_8);
            b.WriteU16(c.V1 + 426u, (ushort) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 426u, c.V0);
            // The word at base+4 is passed as the only register argument to iSNDpsxfxinit.
            c.A0 = b.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            c.RA = 2148532988u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            iSNDpsxfxinit(c, m);
            // The addtimer argument is 2148466688 - 21868 = 2148444820. The byte at base+1 is
            // cleared just before that call.
            c.A0 = 2148466688u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint a0_5 = c.A0;
            c.A0 = c.A0 - 21868u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -21868, c.A0, a0_5);
            b.WriteU8(c.S0 + 1u, 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
            c.RA = 2148533008u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            addtimer(c, m);
            // The byte at the base acts as a one-shot flag: addexit runs with A0 = 2148466688 +
            // 3660 = 2148470348 only while the flag is zero. The flag is then set to 1, so later
            // calls skip addexit as long as it stays nonzero.
            c.V0 = b.ReadU8(c.S1 - 29612u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
                c.A0 = 2148466688u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint a0_6 = c.A0;
                c.A0 = c.A0 + 3660u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3660, c.A0, a0_6);
                c.RA = 2148533036u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                addexit(c, m);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                b.WriteU8(c.S1 - 29612u, (byte) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 - 29612u, c.V0);
            }
            // RA, S1 and S0 come back from the frame slots written on entry, V0 is set to 0, and
            // SP returns to its entry value by adding the 40 subtracted at the start.
            c.RA = b.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32u, c.RA);
            c.S1 = b.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
            c.S0 = b.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
            c.V0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 0, c.V0);
            uint t9_2 = c.SP;
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t9_2);
        }
    }
}
