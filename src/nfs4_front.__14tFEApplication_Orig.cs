/*
 * Initializes an object whose address arrives in A0, working through a CPU register context and
 * emulated memory. It builds a 56-byte stack frame, saves RA and S0–S7, and then sets up four
 * embedded blocks at offsets 44, 344, 568 and 720 from that address. Each block is first passed to
 * __7tScreen, and only after that call are its fields stored directly. A two-pass loop then fills
 * small word arrays near offset 872, and the saved registers and stack pointer are restored before
 * the object address is returned in V0. Every register move, add, store and load is mirrored to
 * PgxpCpu when Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        /// <summary>
        /// NoInlining stops the .NET JIT from folding this method into its callers, so it always
        /// runs as its own call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void __14tFEApplication_Orig(CpuContext c, IMemory m)
        {
            // The cast through object throws InvalidCastException unless m is a PSMemory. Every
            // store and load below goes through b, while the calls still receive the original m.
            PSMemory b = (PSMemory)(object)m;
            uint prev;
            // prev keeps a register's old value so the PGXP hook can be given both the input and
            // the result of an add.
            prev = c.SP;
            // Reserves 56 bytes. The saved registers use the word slots at offsets 16 through 48,
            // so offsets 0–15 and 52–55 are not written here.
            c.SP = c.SP - 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, prev);
            // Each save goes to its own slot, so their interleaved order only matters in one way:
            // each register must be saved before its first change. S7 is saved here before it
            // takes A0, S0 before it takes this+44, and RA before it is loaded for the first call.
            b.WriteU32((c.SP + 44u), c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, (c.SP + 44u), c.S7);
            // S7 holds the object address for the whole method. All four block addresses and the
            // loop base are derived from it, and it is the value returned.
            c.S7 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
            b.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 16u), c.S0);
            prev = c.S7;
            // The 16-bit immediate is sign-extended before the add, as in MIPS addi. For the
            // positive 44 this is plain this+44.
            c.S0 = (uint)((int)c.S7 + (int)(short)44);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, 44, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            b.WriteU32((c.SP + 48u), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 48u), c.RA);
            b.WriteU32((c.SP + 40u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.SP + 40u), c.S6);
            b.WriteU32((c.SP + 36u), c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 36u), c.S5);
            b.WriteU32((c.SP + 32u), c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 32u), c.S4);
            b.WriteU32((c.SP + 28u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 28u), c.S3);
            b.WriteU32((c.SP + 24u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 24u), c.S2);
            b.WriteU32((c.SP + 20u), c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 20u), c.S1);
            // RA is set to a fixed value before each call so the callee finds it in the context.
            // The caller's RA, saved at SP+48, is reloaded at the end.
            c.RA = 2147561776u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // First block: __7tScreen runs with A0 = this+44, and the fields of that block are
            // written afterwards through S0. Any values the call leaves at those offsets are
            // replaced.
            __7tScreen(c, m);
            prev = c.S7;
            // The next block's address is placed in S1 and A0 before the previous block's fields
            // are written, so A0 is already set when the next call comes.
            c.S1 = (uint)((int)c.S7 + (int)(short)344);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 23, 344, c.S1, prev);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // Lui and addi build full addresses: S2 = 2147549184 + 1448 = 2147550632, and S3 below
            // = 2147549184 + 1256 = 2147550440. Both are reused as stores at offset 96 in several
            // blocks.
            c.S2 = (uint)(2147549184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
            prev = c.S2;
            c.S2 = (uint)((int)c.S2 + (int)(short)1448);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1448, c.S2, prev);
            // The constants S5 = 288, S4 = 4294967295 and S6 = 128 sit in saved registers so the
            // same values serve all four blocks. Halfword stores keep only the low 16 bits, so S4
            // lands as 65535 and S5 as 288.
            c.S5 = (uint)288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S4 = (uint)4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S3 = (uint)(2147549184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            prev = c.S3;
            c.S3 = (uint)((int)c.S3 + (int)(short)1256);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1256, c.S3, prev);
            c.S6 = (uint)128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            // Offset 96 of the first block takes S2 here and S3 further down. The last store
            // decides its value, which ends as 2147550440.
            b.WriteU32((c.S0 + 96u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.S0 + 96u), c.S2);
            // Words at 112, 120, 132 and 148 are cleared, as are halfwords at 102, 104, 106, 108,
            // 110, 124, 126, 130 and 136. Offset 128 takes 288, offset 100 takes 65535, and offset
            // 140 takes 128.
            b.WriteU32((c.S0 + 112u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 112u), 0u);
            b.WriteU16((c.S0 + 110u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 110u), 0u);
            b.WriteU16((c.S0 + 130u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 130u), 0u);
            b.WriteU16((c.S0 + 126u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 126u), 0u);
            b.WriteU16((c.S0 + 124u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 124u), 0u);
            b.WriteU16((c.S0 + 108u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 108u), 0u);
            b.WriteU16((c.S0 + 106u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 106u), 0u);
            b.WriteU16((c.S0 + 104u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 104u), 0u);
            b.WriteU16((c.S0 + 102u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 102u), 0u);
            b.WriteU16((c.S0 + 128u), (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.S0 + 128u), c.S5);
            b.WriteU16((c.S0 + 100u), (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.S0 + 100u), c.S4);
            b.WriteU16((c.S0 + 136u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 136u), 0u);
            b.WriteU32((c.S0 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 120u), 0u);
            b.WriteU32((c.S0 + 96u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.S0 + 96u), c.S3);
            b.WriteU32((c.S0 + 148u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 148u), 0u);
            b.WriteU32((c.S0 + 132u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 132u), 0u);
            b.WriteU32((c.S0 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 120u), 0u);
            b.WriteU32((c.S0 + 140u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.S0 + 140u), c.S6);
            c.RA = 2147561892u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __7tScreen(c, m);
            prev = c.S7;
            // S0 is reused for the third block at this+568, since the first block's fields are all
            // written by now.
            c.S0 = (uint)((int)c.S7 + (int)(short)568);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 23, 568, c.S0, prev);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.V0 = (uint)(2147549184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 + (int)(short)1352);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1352, c.V0, prev);
            // Second block, at this+344: offset 96 first takes S2, then ends as 2147549184 + 1352
            // = 2147550536.
            b.WriteU32((c.S1 + 96u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.S1 + 96u), c.S2);
            b.WriteU32((c.S1 + 96u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 96u), c.V0);
            // V0 gets 1400 early, and it is stored at offset 120 only after that word has been
            // cleared, so 1400 is its final value.
            c.V0 = (uint)1400u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((c.S1 + 112u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 112u), 0u);
            b.WriteU16((c.S1 + 110u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 110u), 0u);
            b.WriteU16((c.S1 + 130u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 130u), 0u);
            b.WriteU16((c.S1 + 126u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 126u), 0u);
            b.WriteU16((c.S1 + 124u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 124u), 0u);
            b.WriteU16((c.S1 + 108u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 108u), 0u);
            b.WriteU16((c.S1 + 106u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 106u), 0u);
            b.WriteU16((c.S1 + 104u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 104u), 0u);
            b.WriteU16((c.S1 + 102u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 102u), 0u);
            b.WriteU16((c.S1 + 128u), (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.S1 + 128u), c.S5);
            b.WriteU16((c.S1 + 100u), (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.S1 + 100u), c.S4);
            b.WriteU16((c.S1 + 136u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 136u), 0u);
            b.WriteU32((c.S1 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 120u), 0u);
            // Unlike the other blocks, this one gets 65535 at offset 144, and offsets 132, 140 and
            // 148 are not written.
            b.WriteU16((c.S1 + 144u), (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.S1 + 144u), c.S4);
            b.WriteU32((c.S1 + 120u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 120u), c.V0);
            c.RA = 2147561984u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            __7tScreen(c, m);
            prev = c.S7;
            // S1 is reused for the fourth block at this+720, since the second block is finished.
            c.S1 = (uint)((int)c.S7 + (int)(short)720);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 23, 720, c.S1, prev);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.V0 = (uint)(2147549184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 + (int)(short)144);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 144, c.V0, prev);
            // Third block, at this+568: three stores to offset 96 leave 2147549184 + 144 =
            // 2147549328.
            b.WriteU32((c.S0 + 96u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.S0 + 96u), c.S2);
            b.WriteU32((c.S0 + 96u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.S0 + 96u), c.S3);
            b.WriteU32((c.S0 + 96u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 96u), c.V0);
            c.V0 = (uint)1152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            b.WriteU32((c.S0 + 112u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 112u), 0u);
            b.WriteU16((c.S0 + 110u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 110u), 0u);
            b.WriteU16((c.S0 + 130u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 130u), 0u);
            b.WriteU16((c.S0 + 126u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 126u), 0u);
            b.WriteU16((c.S0 + 124u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 124u), 0u);
            b.WriteU16((c.S0 + 108u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 108u), 0u);
            b.WriteU16((c.S0 + 106u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 106u), 0u);
            b.WriteU16((c.S0 + 104u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 104u), 0u);
            b.WriteU16((c.S0 + 102u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 102u), 0u);
            b.WriteU16((c.S0 + 128u), (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.S0 + 128u), c.S5);
            b.WriteU16((c.S0 + 100u), (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.S0 + 100u), c.S4);
            b.WriteU16((c.S0 + 136u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S0 + 136u), 0u);
            b.WriteU32((c.S0 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 120u), 0u);
            b.WriteU32((c.S0 + 148u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 148u), 0u);
            b.WriteU32((c.S0 + 132u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 132u), 0u);
            b.WriteU32((c.S0 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S0 + 120u), 0u);
            b.WriteU32((c.S0 + 140u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.S0 + 140u), c.S6);
            // Offset 120 is cleared twice and then set to 1152, the value it keeps.
            b.WriteU32((c.S0 + 120u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S0 + 120u), c.V0);
            c.RA = 2147562092u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The fourth call works on this+720. That block's fields follow, written through S1.
            __7tScreen(c, m);
            // Loop setup: A0 counts passes from 0, A1 = 4294967295 is the fill value, and V1 walks
            // from the object address in steps of 4.
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = (uint)4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.V1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 23, c.V1);
            c.V0 = (uint)(2147549184u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 + (int)(short)1064);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1064, c.V0, prev);
            // Fourth block: the same clearing pattern as the first. Offset 96 goes S2, then S3,
            // then 2147549184 + 1064 = 2147550248, and offset 120 stays 0.
            b.WriteU32((c.S1 + 96u), c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.S1 + 96u), c.S2);
            b.WriteU32((c.S1 + 112u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 112u), 0u);
            b.WriteU16((c.S1 + 110u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 110u), 0u);
            b.WriteU16((c.S1 + 130u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 130u), 0u);
            b.WriteU16((c.S1 + 126u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 126u), 0u);
            b.WriteU16((c.S1 + 124u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 124u), 0u);
            b.WriteU16((c.S1 + 108u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 108u), 0u);
            b.WriteU16((c.S1 + 106u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 106u), 0u);
            b.WriteU16((c.S1 + 104u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 104u), 0u);
            b.WriteU16((c.S1 + 102u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 102u), 0u);
            b.WriteU16((c.S1 + 128u), (ushort)c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(21, (c.S1 + 128u), c.S5);
            b.WriteU16((c.S1 + 100u), (ushort)c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.S1 + 100u), c.S4);
            b.WriteU16((c.S1 + 136u), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S1 + 136u), 0u);
            b.WriteU32((c.S1 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 120u), 0u);
            b.WriteU32((c.S1 + 96u), c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.S1 + 96u), c.S3);
            b.WriteU32((c.S1 + 148u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 148u), 0u);
            b.WriteU32((c.S1 + 132u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 132u), 0u);
            b.WriteU32((c.S1 + 120u), 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.S1 + 120u), 0u);
            b.WriteU32((c.S1 + 140u), c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, (c.S1 + 140u), c.S6);
            b.WriteU32((c.S1 + 96u), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S1 + 96u), c.V0);
            // Runs exactly two passes. Pass one, with V1 = this, writes this+872, this+880 and
            // this+888; pass two, with V1 = this+4, writes this+876, this+884 and this+892. In
            // each pass the first two words become 0 and the third becomes 4294967295.
            while (true)
            {
                // Interrupts.Poll is called at the top of each pass, before that pass's stores.
                Interrupts.Poll(c, m);
                b.WriteU32((c.V1 + 872u), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V1 + 872u), 0u);
                b.WriteU32((c.V1 + 880u), 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (c.V1 + 880u), 0u);
                b.WriteU32((c.V1 + 888u), c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, (c.V1 + 888u), c.A1);
                prev = c.A0;
                c.A0 = (uint)((int)c.A0 + (int)(short)1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, prev);
                prev = c.A0;
                // slti compares as signed. After pass one, A0 = 1 < 2 gives V0 = 1 and the loop
                // goes on; after pass two, A0 = 2 gives V0 = 0, and the loop exits before V1 is
                // stepped inside it.
                c.V0 = (uint)(((int)c.A0 < (int)(short)2) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, c.V0, prev);
                if (c.V0 == 0u) break;
                prev = c.V1;
                c.V1 = (uint)((int)c.V1 + (int)(short)4);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
            }
            prev = c.V1;
            c.V1 = (uint)((int)c.V1 + (int)(short)4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 4, c.V1, prev);
            // The object address is returned in V0, so the caller gets back the pointer it passed
            // in A0.
            c.V0 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 23, c.V0);
            // Each register is reloaded from the slot it was saved to. SP changes only after all
            // these loads, so they still address this frame.
            c.RA = (uint)b.ReadU32((c.SP + 48u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 48u), c.RA);
            c.S7 = (uint)b.ReadU32((c.SP + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (c.SP + 44u), c.S7);
            c.S6 = (uint)b.ReadU32((c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (c.SP + 40u), c.S6);
            c.S5 = (uint)b.ReadU32((c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 36u), c.S5);
            c.S4 = (uint)b.ReadU32((c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 32u), c.S4);
            c.S3 = (uint)b.ReadU32((c.SP + 28u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 28u), c.S3);
            c.S2 = (uint)b.ReadU32((c.SP + 24u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 24u), c.S2);
            c.S1 = (uint)b.ReadU32((c.SP + 20u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 20u), c.S1);
            c.S0 = (uint)b.ReadU32((c.SP + 16u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 16u), c.S0);
            prev = c.SP;
            // Releasing the 56 bytes returns SP to its value on entry.
            c.SP = (uint)((int)c.SP + (int)(short)56);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, prev);
        }
    }
}
