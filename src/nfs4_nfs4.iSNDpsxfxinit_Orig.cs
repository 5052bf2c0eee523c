/*
 * Sets up an effect preset from the level passed in A0. The level is mapped to a mode,
 * iSNDpsxeffectoff and iSNDpsxeffectvol are called, and the mode's 66-byte preset is copied from a
 * fixed table into the stack frame. For modes 7 and 8, some fields of that copy are rescaled from
 * two words in shared memory. Its 32 halfwords are then written into a block reached through a
 * stored pointer, while bit 0x80 of the halfword at pointer+426 is held clear. Finally the work
 * area named by the preset's first halfword is filled chunk by chunk through iSNDdmqueue, waiting
 * on iSNDdmcomplete after each chunk, before the bit is set again and S0 to S3, RA and SP are
 * restored.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Runs one test of the level chain. V0 is loaded with the next level after each compare,
        /// so every call tests S1 against the level left by the call before it. Starting from V0 =
        /// 5, the chain maps level 5 to mode 1, 10 to 2, 20 to 3, 30 to 4, 40 to 5, 50 to 6, 100 to
        /// 9 and 110 to 8. It leaves V0 = 120 for the caller's fallback test. A true result stops
        /// the caller's || chain at this call.
        /// </summary>
        private static bool MatchEffectLevel(CpuContext c, uint nextLevel, uint mode)
        {
            // The compare must read V0 before V0 is overwritten. V0 always becomes nextLevel,
            // while S1 changes only on a match.
            bool matched = c.S1 == c.V0;
            c.V0 = nextLevel;
            // Each PGXP call mirrors the register write just made into the tracker when tracking
            // is on. The first number is the MIPS register index, such as 2 for V0 and 17 for S1.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (matched)
            {
                c.S1 = mode;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
            }
            return matched;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void iSNDpsxfxinit_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory. The uncast m is what
            // every callee receives, while mem is used only for the reads and writes in this
            // method.
            PSMemory mem = (PSMemory)m;
            // The 376-byte frame holds the fifth call argument at SP+16, a 256-byte buffer at
            // SP+24 and the 66-byte preset copy at SP+280. S0, S1, S2, S3 and RA are saved at
            // SP+352 to SP+368. Each tmp local keeps a register's value from before its write, so
            // the tracker call gets both the old and the new value.
            uint tmp0 = c.SP;
            c.SP -= 376;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -376, c.SP, tmp0);
            // S1 is saved first because it is reused in turn for the level, the mode and the fill
            // position, and its entry value must come back at exit.
            mem.WriteU32(c.SP + 356, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 356, c.S1);
            c.S1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            // V0 = 0x80150000 is the base for S2 and S3. S2 = base - 29640 is only read in the
            // mode 7 and 8 branch, as the words at S2+8 and S2+12.
            c.V0 = 2148859904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.SP + 360, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 360, c.S2);
            uint tmp360 = c.V0;
            c.S2 = unchecked(c.V0 - 29640);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 2, -29640, c.S2, tmp360);
            mem.WriteU32(c.SP + 368, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 368, c.RA);
            mem.WriteU32(c.SP + 364, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 364, c.S3);
            // loadMask only decides whether A0 is loaded again. The one path that clears it has
            // already set A0 to the same 0xFF0000, so A0 leaves this block with that value on
            // every path.
            bool loadMask = true;
            // Level 0 skips the lookup and keeps mode 0.
            if (c.S1 == 0)
            {
                // S0 is saved on both branches before it is turned into the preset address.
                mem.WriteU32(c.SP + 352, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 352, c.S0);
            }
            else
            {
                mem.WriteU32(c.SP + 352, c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 352, c.S0);
                // V0 = 5 is the first level tested. From here V0 always holds the level the next
                // test compares against.
                c.V0 = 5;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Once a level matches, S1 holds its mode and V0 holds the level after it. The
                // later calls do not run, and that V0 is overwritten below before it is read.
                if (!(MatchEffectLevel(c, 10, 1)
                    || MatchEffectLevel(c, 20, 2)
                    || MatchEffectLevel(c, 30, 3)
                    || MatchEffectLevel(c, 40, 4)
                    || MatchEffectLevel(c, 50, 5)
                    || MatchEffectLevel(c, 100, 6)
                    || MatchEffectLevel(c, 110, 9)
                    || MatchEffectLevel(c, 120, 8)))
                {
                    // The fallback compares against the 120 that the last MatchEffectLevel call
                    // left in V0, so level 120 becomes mode 7. A0 is set before the outcome is
                    // acted on, so it holds 0xFF0000 even when nothing matched.
                    bool matched = c.S1 == c.V0;
                    c.A0 = 16711680;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    if (matched)
                    {
                        c.S1 = 7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(17, c.S1);
                    }
                    else
                    {
                        // With no match, S1 keeps the raw level and A0 already holds the mask, so
                        // the reload after this block is skipped.
                        loadMask = false;
                    }
                }
            }

            if (loadMask)
            {
                c.A0 = 16711680;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }

            uint tmp286 = c.A0;
            // A0 = 0xFFFFFF is the argument passed to iSNDpsxeffectoff.
            c.A0 |= 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 65535, c.A0, tmp286);
            // S3 = 0x80150000 - 29612 stays the base for two fields: S3+1310 receives the encoded
            // work-area size and S3+1300 is read as the block pointer.
            c.V0 = 2148859904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint tmp298 = c.V0;
            c.S3 = unchecked(c.V0 - 29612);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 2, -29612, c.S3, tmp298);
            // V0 = 0x80140000 - 32528 is the base of the preset table, and S0 adds mode * 66 to
            // it.
            c.V0 = 2148794368;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint tmp307 = c.V0;
            c.V0 = unchecked(c.V0 - 32528);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -32528, c.V0, tmp307);
            uint tmp313 = c.S1;
            // S0 = ((S1 << 5) + S1) << 1 = S1 * 66, a byte offset into a table of 66-byte presets.
            // Example: mode 3 gives 198. A nonzero level that matched nothing reaches here
            // unchanged and is used as the index as is.
            c.S0 = c.S1 << 5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 17, 5, c.S0, tmp313);
            uint tmp314 = c.S0;
            uint tmp315 = c.S1;
            c.S0 = tmp314 + tmp315;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 17, c.S0, tmp314, tmp315);
            uint tmp320 = c.S0;
            c.S0 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 1, c.S0, tmp320);
            uint tmp324 = c.S0;
            uint tmp325 = c.V0;
            // Adding the table base turns the byte offset into the address of the preset's first
            // halfword. The size read below and blockmove both start from this address.
            c.S0 = tmp324 + tmp325;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 16, 2, c.S0, tmp324, tmp325);
            // The first preset halfword sets the work-area size. The value (0x10000 - h) >> 3 is
            // stored at S3+1310. Example: h = 0x1000 gives 0xF000 >> 3 = 0x1E00, and h = 0 gives
            // 0x2000.
            c.V1 = mem.ReadU16(c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0, c.V1);
            c.V0 = 65536;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint tmp340 = c.V0;
            uint tmp341 = c.V1;
            // ReadU16 zero-extends, so h is 0 to 0xFFFF and the difference is 1 to 0x10000. The
            // arithmetic shift therefore acts as a logical one here.
            c.V0 = tmp340 - tmp341;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp340, tmp341);
            uint tmp346 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 3, c.V0, tmp346);
            // Only the low 16 bits are stored. The largest result, 0x2000 for h = 0, fits.
            mem.WriteU16(c.S3 + 1310, (ushort)(int)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S3 + 1310, c.V0);
            // RA is loaded with a fixed value before each call. The entry RA saved at SP+368 is
            // reloaded at exit, so these values are not what this method's caller gets back.
            c.RA = 2148535472;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The code after each call relies on S0 to S3 holding the values set before it. Here
            // that means the preset address in S0, the mode in S1, and the bases in S2 and S3.
            nfs4_nfs4.iSNDpsxeffectoff(c, m);
            c.A0 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.A1 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 4, c.A1);
            c.RA = 2148535484;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The effect volume is set to 0, 0 before any preset register is written.
            nfs4_nfs4.iSNDpsxeffectvol(c, m);
            // A0 takes the table address before S0 is repointed at the stack copy, so blockmove
            // reads from the table and writes to the frame.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            uint tmp422 = c.SP;
            // SP+280 receives a 66-byte copy of the preset, and the reads at SP+282 through SP+340
            // are field offsets into that copy. The scaling edits only the copy. S0 still holds
            // SP+280 when the register loop starts, on both paths.
            c.S0 = c.SP + 280;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 29, 280, c.S0, tmp422);
            c.A1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 66;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.RA = 2148535504;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // A0 is the table preset, A1 is the copy at SP+280, and A2 is 66 bytes, one whole
            // preset.
            nfs4_nfs4.blockmove(c, m);
            // S1 still holds the mode, or an unmatched raw level. A raw level of 7 or 8 cannot be
            // told apart from the modes with those numbers, so it also takes the scaled branch.
            uint tmp432 = c.S1;
            c.V0 = unchecked(c.S1 - 7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, -7, c.V0, tmp432);
            uint tmp433 = c.V0;
            // Subtracting 7 wraps modes below 7 to huge unsigned values, so one unsigned compare
            // against 2 picks out modes 7 and 8 only. Only those two modes get the depth-scaled
            // fields below; every other mode uses its preset copy unchanged.
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp433);
            if (c.V0 == 0)
            {
                // Modes other than 7 and 8 load T0 but never read it. Their preset copy reaches
                // the register loop exactly as blockmove left it.
                c.T0 = 2164391936;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
            }
            else
            {
                c.T0 = 2164391936;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0);
                // Every scaled field rereads the word at S2+8, so the six quotients built from it
                // come from six separate loads.
                c.V1 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 8, c.V1);
                uint tmp446 = c.T0;
                c.T0 |= 1033;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(8, 8, 1033, c.T0, tmp446);
                uint tmp452 = c.V1;
                // V1 = w8 << 13 is the first dividend. It is also kept as the addend and the sign
                // source for its own quotient.
                c.V1 = c.V1 << 13;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 13, c.V1, tmp452);
                uint tmp456 = c.V1;
                uint tmp457 = c.T0;
                // 0x81020409 is the multiply-high constant for signed division by 127. The high
                // word plus the dividend, shifted right 6, minus the dividend's sign (x >> 31 is
                // -1 when negative) gives the quotient rounded toward zero. Example: word 127 at
                // S2+8 gives (127 << 13) / 127 = 8192 and (127 << 12) / 127 = 4096.
                long prod463 = unchecked((long)(int)tmp456 * (long)(int)tmp457);
                c.LO = (uint)prod463;
                c.HI = (uint)(prod463 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 8, c.HI, c.LO, tmp456, tmp457, true);
                c.A0 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 8, c.A0);
                // HI is shared by every multiply. Each read here takes the high word of the most
                // recent multiply issued before it, so the multiplies and the HI reads must keep
                // this interleaving or a quotient picks up the wrong product.
                c.T2 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
                uint tmp474 = c.A0;
                c.A0 = c.A0 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 12, c.A0, tmp474);
                uint tmp478 = c.A0;
                uint tmp479 = c.T0;
                long prod485 = unchecked((long)(int)tmp478 * (long)(int)tmp479);
                c.LO = (uint)prod485;
                c.HI = (uint)(prod485 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 8, c.HI, c.LO, tmp478, tmp479, true);
                c.A1 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.A3 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(7, c.A3, c.HI);
                uint tmp496 = c.A1;
                c.A1 = c.A1 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 12, c.A1, tmp496);
                uint tmp500 = c.A1;
                uint tmp501 = c.T0;
                long prod507 = unchecked((long)(int)tmp500 * (long)(int)tmp501);
                c.LO = (uint)prod507;
                c.HI = (uint)(prod507 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 8, c.HI, c.LO, tmp500, tmp501, true);
                c.A2 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S2 + 8, c.A2);
                uint tmp518 = c.A2;
                c.A2 = c.A2 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 12, c.A2, tmp518);
                // The quotient pairs are as follows. T2 with V1 gives (w8 << 13) / 127. A3 with A0
                // gives the value for offset 24, T1 with A1 the value for offset 26, and the next
                // T2 with A2 the value for offset 34. T4 with A3 gives offset 54, T1 with A1 gives
                // offset 56, and T0 with A0 gives the value for offset 16.
                uint tmp521 = c.T2;
                uint tmp522 = c.V1;
                c.V0 = tmp521 + tmp522;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 10, 3, c.V0, tmp521, tmp522);
                uint tmp527 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 6, c.V0, tmp527);
                uint tmp531 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 31, c.V1, tmp531);
                c.T1 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, c.T1, c.HI);
                uint tmp539 = c.V0;
                uint tmp540 = c.V1;
                c.V0 = tmp539 - tmp540;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp539, tmp540);
                // The preset fields are read zero-extended, but only the low 16 bits of each
                // result are stored. Those bits match signed 16-bit arithmetic, so the extension
                // does not change what is written.
                c.V1 = mem.ReadU16(c.SP + 282);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 282, c.V1);
                uint tmp549 = c.A2;
                uint tmp550 = c.T0;
                long prod556 = unchecked((long)(int)tmp549 * (long)(int)tmp550);
                c.LO = (uint)prod556;
                c.HI = (uint)(prod556 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(6, 8, c.HI, c.LO, tmp549, tmp550, true);
                uint tmp560 = c.V0;
                uint tmp561 = c.V1;
                // Worked case: w8 = 127 with copy offset 2 holding 100 stores 8192 - 100 = 8092.
                c.V0 = tmp560 - tmp561;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp560, tmp561);
                // Copy offset 22 becomes (w8 << 13) / 127 minus copy offset 2, where w8 is the
                // word at S2+8.
                mem.WriteU16(c.SP + 302, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 302, c.V0);
                c.V1 = mem.ReadU16(c.SP + 284);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 284, c.V1);
                uint tmp571 = c.A3;
                uint tmp572 = c.A0;
                c.V0 = tmp571 + tmp572;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 4, c.V0, tmp571, tmp572);
                uint tmp577 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 6, c.V0, tmp577);
                uint tmp581 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 31, c.A0, tmp581);
                uint tmp589 = c.V0;
                uint tmp590 = c.A0;
                c.V0 = tmp589 - tmp590;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, tmp589, tmp590);
                uint tmp594 = c.V0;
                uint tmp595 = c.V1;
                // Worked case: w8 = 127 with copy offset 4 holding 96 stores 4096 - 96 = 4000.
                c.V0 = tmp594 - tmp595;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp594, tmp595);
                // Copy offset 24 becomes (w8 << 12) / 127 minus copy offset 4.
                mem.WriteU16(c.SP + 304, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 304, c.V0);
                c.A3 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.S2 + 8, c.A3);
                c.T2 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
                uint tmp608 = c.A3;
                c.A3 = c.A3 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(7, 7, 12, c.A3, tmp608);
                uint tmp612 = c.A3;
                uint tmp613 = c.T0;
                long prod619 = unchecked((long)(int)tmp612 * (long)(int)tmp613);
                c.LO = (uint)prod619;
                c.HI = (uint)(prod619 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(7, 8, c.HI, c.LO, tmp612, tmp613, true);
                // Offsets 22 and 24 subtract a preset field from their quotient. Offsets 26, 34,
                // 54 and 56 instead add their quotient to the field two halfwords after them.
                c.V0 = mem.ReadU16(c.SP + 308);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 308, c.V0);
                uint tmp626 = c.T1;
                uint tmp627 = c.A1;
                c.V1 = tmp626 + tmp627;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 5, c.V1, tmp626, tmp627);
                uint tmp632 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 6, c.V1, tmp632);
                uint tmp636 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 31, c.A1, tmp636);
                uint tmp644 = c.V1;
                uint tmp645 = c.A1;
                c.V1 = tmp644 - tmp645;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 5, c.V1, tmp644, tmp645);
                uint tmp649 = c.V0;
                uint tmp650 = c.V1;
                c.V0 = tmp649 + tmp650;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp649, tmp650);
                // Copy offset 26 becomes copy offset 28 plus (w8 << 12) / 127.
                mem.WriteU16(c.SP + 306, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 306, c.V0);
                c.A1 = mem.ReadU32(c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S2 + 8, c.A1);
                c.V0 = mem.ReadU16(c.SP + 316);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 316, c.V0);
                c.T4 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(12, c.T4, c.HI);
                uint tmp668 = c.A1;
                c.A1 = c.A1 << 12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 12, c.A1, tmp668);
                uint tmp671 = c.T2;
                uint tmp672 = c.A2;
                c.V1 = tmp671 + tmp672;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 10, 6, c.V1, tmp671, tmp672);
                uint tmp676 = c.A1;
                uint tmp677 = c.T0;
                long prod683 = unchecked((long)(int)tmp676 * (long)(int)tmp677);
                c.LO = (uint)prod683;
                c.HI = (uint)(prod683 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(5, 8, c.HI, c.LO, tmp676, tmp677, true);
                uint tmp687 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 6, c.V1, tmp687);
                uint tmp689 = c.A2;
                c.A2 = (uint)((int)c.A2 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(6, 6, 31, c.A2, tmp689);
                uint tmp697 = c.V1;
                uint tmp698 = c.A2;
                c.V1 = tmp697 - tmp698;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 6, c.V1, tmp697, tmp698);
                uint tmp702 = c.V0;
                uint tmp703 = c.V1;
                c.V0 = tmp702 + tmp703;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp702, tmp703);
                // Copy offset 34 becomes copy offset 36 plus (w8 << 12) / 127.
                mem.WriteU16(c.SP + 314, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 314, c.V0);
                // The word e at S2+12 is scaled by 33024 rather than by a shift. Its result
                // replaces offset 16 outright, with no preset field added.
                c.V0 = mem.ReadU32(c.S2 + 12);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 12, c.V0);
                uint tmp713 = c.V0;
                // A0 = ((e << 7) + e) << 8 = e * 33024, with e the word at S2+12. For e = 1 the
                // later division gives 33024 / 127 = 260, which is written to copy offset 16.
                c.A0 = c.V0 << 7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 2, 7, c.A0, tmp713);
                uint tmp717 = c.A0;
                uint tmp718 = c.V0;
                c.A0 = tmp717 + tmp718;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, tmp717, tmp718);
                uint tmp722 = c.A0;
                c.A0 = c.A0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 8, c.A0, tmp722);
                c.V0 = mem.ReadU16(c.SP + 338);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 338, c.V0);
                c.T1 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(9, c.T1, c.HI);
                uint tmp730 = c.T4;
                uint tmp731 = c.A3;
                c.V1 = tmp730 + tmp731;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 12, 7, c.V1, tmp730, tmp731);
                uint tmp735 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 6, c.V1, tmp735);
                uint tmp737 = c.A0;
                uint tmp738 = c.T0;
                // The quotient is e * 260 plus e * 4 / 127, because 33024 = 127 * 260 + 4. So e =
                // 32 gives 1056768 / 127 = 8321, not 8320. This holds while e * 33024 fits in a
                // signed 32-bit value, that is for e up to 65027 in magnitude.
                long prod744 = unchecked((long)(int)tmp737 * (long)(int)tmp738);
                c.LO = (uint)prod744;
                c.HI = (uint)(prod744 >> 32);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(4, 8, c.HI, c.LO, tmp737, tmp738, true);
                uint tmp748 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 7, 31, c.A3, tmp748);
                uint tmp756 = c.V1;
                uint tmp757 = c.A3;
                c.V1 = tmp756 - tmp757;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 7, c.V1, tmp756, tmp757);
                uint tmp761 = c.V0;
                uint tmp762 = c.V1;
                c.V0 = tmp761 + tmp762;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp761, tmp762);
                // Copy offsets 54 and 56 become offsets 58 and 60 plus (w8 << 12) / 127.
                mem.WriteU16(c.SP + 334, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 334, c.V0);
                c.V0 = mem.ReadU16(c.SP + 340);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 340, c.V0);
                uint tmp772 = c.T1;
                uint tmp773 = c.A1;
                c.V1 = tmp772 + tmp773;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 9, 5, c.V1, tmp772, tmp773);
                uint tmp777 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 6, c.V1, tmp777);
                uint tmp779 = c.A1;
                c.A1 = (uint)((int)c.A1 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 5, 31, c.A1, tmp779);
                uint tmp787 = c.V1;
                uint tmp788 = c.A1;
                c.V1 = tmp787 - tmp788;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 5, c.V1, tmp787, tmp788);
                uint tmp792 = c.V0;
                uint tmp793 = c.V1;
                c.V0 = tmp792 + tmp793;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp792, tmp793);
                mem.WriteU16(c.SP + 336, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 336, c.V0);
                // This HI belongs to the e multiply, the last one issued. Every earlier high word
                // has already been taken into T2, A3, T1 or T4.
                c.T0 = c.HI;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(8, c.T0, c.HI);
                uint tmp810 = c.T0;
                uint tmp811 = c.A0;
                c.V0 = tmp810 + tmp811;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 8, 4, c.V0, tmp810, tmp811);
                uint tmp815 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 6, c.V0, tmp815);
                uint tmp817 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 31);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 31, c.A0, tmp817);
                uint tmp825 = c.V0;
                uint tmp826 = c.A0;
                c.V0 = tmp825 - tmp826;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, tmp825, tmp826);
                // Offset 16 gets the quotient alone, and the preset's own value there is
                // discarded.
                mem.WriteU16(c.SP + 296, (ushort)(int)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 296, c.V0);
            }

            c.A2 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // The pointer is read here to clear the bit, again on every pass of the loop, and once
            // more at the end to set the bit.
            c.V1 = mem.ReadU32(c.S3 + 1300);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S3 + 1300, c.V1);
            c.A3 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 19, c.A3);
            c.V0 = mem.ReadU16(c.V1 + 426);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 426, c.V0);
            c.A1 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 16, c.A1);
            uint tmp839 = c.V0;
            // 0xFF7F clears only bit 0x80 and keeps the other bits. The flag stays off while the
            // 32 halfwords are written and while the area is filled.
            c.V0 &= 65407;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 65407, c.V0, tmp839);
            mem.WriteU16(c.V1 + 426, (ushort)(int)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 426, c.V0);
            // This loop copies 32 halfwords from copy offsets 2 to 64 to the block at pointer+448
            // to pointer+510. Together with the size halfword at offset 0, that accounts for all
            // 66 bytes. The pointer at S3+1300 is read again on every pass.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The read is at A1+2, before A1 advances. The first pass reads copy offset 2 and
                // the last reads offset 64, skipping the size halfword at offset 0.
                c.A0 = mem.ReadU16(c.A1 + 2);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.A1 + 2, c.A0);
                uint tmp861 = c.A1;
                c.A1 = c.A1 + 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 2, c.A1, tmp861);
                uint tmp862 = c.A2;
                // V0 = A2 * 2 uses A2 before its increment. Pass n writes to pointer + 448 + 2n
                // for n = 0 to 31.
                c.V0 = c.A2 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 6, 1, c.V0, tmp862);
                c.V1 = mem.ReadU32(c.A3 + 1300);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.A3 + 1300, c.V1);
                uint tmp870 = c.A2;
                c.A2 = c.A2 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 1, c.A2, tmp870);
                uint tmp873 = c.V0;
                uint tmp874 = c.V1;
                c.V0 = tmp873 + tmp874;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp873, tmp874);
                mem.WriteU16(c.V0 + 448, (ushort)(int)c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, c.V0 + 448, c.A0);
                uint tmp882 = c.A2;
                c.V0 = (uint)((int)c.A2 < 32 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 32, c.V0, tmp882);
                // A2 counts 1 to 32 after its increment, so exactly 32 halfwords are written. The
                // A0 set after this test is replaced on the next pass by the load at the top.
                if (c.V0 == 0) break;
                uint tmp888 = c.SP;
                c.A0 = c.SP + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, tmp888);
            }
            uint tmp893 = c.SP;
            // A0 = SP+24 and A1 = 256 name the 256-byte buffer that every chunk below is queued
            // from. A2 = 0x10000 is also the end of the fill range.
            c.A0 = c.SP + 24;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, tmp893);
            c.A1 = 256;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 65536;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
            c.V0 = 2148859904;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // h is read from the copy at SP+280. No scaled field is at offset 0, so h equals the
            // table halfword that set the size at S3+1310.
            c.V1 = mem.ReadU16(c.SP + 280);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 280, c.V1);
            // S3 + 1300 and 0x80150000 - 28312 are the same word, so this pointer is the one the
            // register loop wrote through.
            c.V0 = mem.ReadU32(c.V0 - 28312);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 28312, c.V0);
            uint tmp915 = c.A2;
            uint tmp916 = c.V1;
            // S1 = 0x10000 - h is the start of the work area in 8-byte units. It lies between 1
            // and 0x10000 because h is read zero-extended. Only its low 16 bits go to +418, so h =
            // 0 stores 0.
            c.S1 = tmp915 - tmp916;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(17, 6, 3, c.S1, tmp915, tmp916);
            // The same h is stored in two encodings. For example, h = 0x1000 puts 0xF000 at
            // pointer+418 and 0x1E00 at S3+1310.
            mem.WriteU16(c.V0 + 418, (ushort)(int)c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(17, c.V0 + 418, c.S1);
            c.RA = 2148535956;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // S1 is computed before this call and tested after it. The fill depends on S1 being
            // unchanged across the call.
            nfs4_nfs4.func_800F24D4(c, m);
            uint tmp930 = 0;
            c.V0 = 65535;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 65535, c.V0, tmp930);
            uint tmp933 = c.V0;
            uint tmp934 = c.S1;
            // This is a signed compare of 0xFFFF < S1. Since S1 is at most 0x10000, the sign never
            // comes into play.
            c.V0 = (uint)((int)tmp933 < (int)tmp934 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 17, c.V0, tmp933, tmp934);
            // S1 exceeds 0xFFFF only when h is 0. That empty work area queues no transfer.
            if (c.V0 != 0)
            {
                c.V0 = 2148859904;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148859904;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // S3 and S2 are reused as the constants 0x10000 and 0xFFFF. Their entry values are
                // still saved at SP+364 and SP+360 and come back at exit.
                c.S3 = 65536;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(19, c.S3);
                uint tmp940 = 0;
                c.S2 = 65535;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(18, 0, 65535, c.S2, tmp940);
                uint tmp942 = c.S3;
                uint tmp943 = c.S1;
                // The first remaining length is h units, since S1 = 0x10000 - h.
                c.A2 = tmp942 - tmp943;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 19, 17, c.A2, tmp942, tmp943);
                // This loop fills from S1 up to 0x10000 in chunks of at most 32 units. Shifting
                // left by 3 turns units into bytes, so a full chunk is 256 bytes, the size of the
                // buffer from SP+24 up to the preset copy at SP+280. Example: h = 40 gives chunks
                // of 32 and 8 units (256 and 64 bytes). h = 0x1000 gives 128 full chunks.
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    uint tmp951 = c.A2;
                    c.V0 = (uint)((int)c.A2 < 33 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 33, c.V0, tmp951);
                    // The remaining length is clamped to 32 units, so only the last chunk can be
                    // shorter.
                    if (c.V0 == 0)
                    {
                        c.A2 = 32;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    // The fifth argument goes on the stack at SP+16 and is always 0 here. A3 = 1
                    // is the fourth.
                    mem.WriteU32(c.SP + 16, 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.SP + 16, 0);
                    uint tmp970 = c.SP;
                    c.A0 = c.SP + 24;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, 24, c.A0, tmp970);
                    uint tmp972 = c.S1;
                    // A1 = S1 << 3 is the byte position of the chunk. For example, h = 40 starts
                    // S1 at 65496, which gives byte 523968, and the second chunk at 65528 gives
                    // byte 524224.
                    c.A1 = c.S1 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 17, 3, c.A1, tmp972);
                    uint tmp976 = c.A2;
                    c.A2 = c.A2 << 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 6, 3, c.A2, tmp976);
                    c.A3 = 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                    c.RA = 2148536024;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    nfs4_nfs4.iSNDdmqueue(c, m);
                    // S0 now holds the handle from iSNDdmqueue. The preset copy pointer it held is
                    // no longer needed, since the register loop is done.
                    c.S0 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                    uint tmp988 = c.S1;
                    // S1 advances by a full 32 even after a short last chunk. That pass still ends
                    // the loop, because S1 then exceeds 0xFFFF.
                    c.S1 = c.S1 + 32;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 32, c.S1, tmp988);
                    // Each chunk is queued from the same buffer at SP+24. The next chunk is queued
                    // only after iSNDdmcomplete returns nonzero for the handle in S0, so one
                    // transfer at a time is outstanding. The compare inside this wait loop is
                    // discarded.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 2148536040;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        nfs4_nfs4.iSNDdmcomplete(c, m);
                        // iSNDdmcomplete is asked about the same handle on every pass, with no
                        // pass limit. This loop ends only when it returns nonzero.
                        if (c.V0 != 0) break;
                        uint tmp1000 = c.S2;
                        uint tmp1001 = c.S1;
                        c.V0 = (uint)((int)tmp1000 < (int)tmp1001 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 17, c.V0, tmp1000, tmp1001);
                    }
                    uint tmp1007 = c.S2;
                    uint tmp1008 = c.S1;
                    c.V0 = (uint)((int)tmp1007 < (int)tmp1008 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 18, 17, c.V0, tmp1007, tmp1008);
                    // The loop ends once S1 passes 0xFFFF. The signed compare relies on S1 never
                    // exceeding 0x10000 + 31.
                    if (c.V0 != 0) break;
                    uint tmp1014 = c.S3;
                    uint tmp1015 = c.S1;
                    // This is the remaining length for the next pass, in units, before the clamp
                    // to 32.
                    c.A2 = tmp1014 - tmp1015;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 19, 17, c.A2, tmp1014, tmp1015);
                }
                // This runs once after the loop. A2 is not read again, but V0 = 0x80150000 is
                // needed for the pointer read that follows.
                uint tmp1016 = c.S3;
                uint tmp1017 = c.S1;
                c.A2 = tmp1016 - tmp1017;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(6, 19, 17, c.A2, tmp1016, tmp1017);
                c.V0 = 2148859904;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // Both the empty path and the filled path reach this read with V0 = 0x80150000, so
            // they reread the same pointer.
            c.V1 = mem.ReadU32(c.V0 - 28312);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.V0 - 28312, c.V1);
            c.V0 = mem.ReadU16(c.V1 + 426);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.V1 + 426, c.V0);
            uint tmp1034 = c.V0;
            // This is the only place bit 0x80 is set again, and it runs on both the empty and the
            // filled path.
            c.V0 |= 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 128, c.V0, tmp1034);
            mem.WriteU16(c.V1 + 426, (ushort)(int)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.V1 + 426, c.V0);
            // Each saved register is reloaded from the offset it was stored to, and SP is raised
            // by 376 last, so every read here still addresses this frame.
            c.RA = mem.ReadU32(c.SP + 368);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 368, c.RA);
            c.S3 = mem.ReadU32(c.SP + 364);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 364, c.S3);
            c.S2 = mem.ReadU32(c.SP + 360);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 360, c.S2);
            c.S1 = mem.ReadU32(c.SP + 356);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 356, c.S1);
            c.S0 = mem.ReadU32(c.SP + 352);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 352, c.S0);
            uint tmp1108 = c.SP;
            c.SP += 376;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 376, c.SP, tmp1108);
        }
    }
}
