/*
 * Projects four 8-byte vectors through the GTE, but only when the word at +4 of a record reached
 * through the fifth argument is below its word at +8 (unsigned). The four screen positions and a
 * control word go into the buffer whose write pointer sits at 0x1F800004. The control word is
 * chosen from bit 1 of the third argument and a global flag. The depth is half the four-point
 * average plus the fourth argument, and it is stored at record+20 whatever the outcome. Only a
 * depth that passes a range check gets the rest of the 40-byte entry filled, with four words from
 * the first argument and a halfword passed through ChangeTPage__FPUsi, linked into the table whose
 * base sits at 0x1F800000, and the buffer pointer advanced.
 */
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sfx_AdditivePrim__FP12Draw_tPixMapP7SVECTORiiP10Sfx_tCache_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // sm is the same memory object viewed as PSMemory, and every read and write below goes
            // through it. m is handed on unchanged to ChangeTPage__FPUsi.
            var sm = (PSMemory)m;
            uint num = c.SP;
            // Opens a 40-byte frame. S0, S1 and RA are saved at +24, +28 and +32, and +16 holds a
            // halfword passed by address to ChangeTPage__FPUsi. The epilogue reads the same slots,
            // so these offsets must stay in step with it.
            c.SP -= 0x28;
            // Each CpuTracking guard mirrors the operation just done into the PGXP tracker. It
            // passes register numbers (29 is SP, 16 is S0, 17 is S1, 31 is RA) and the values
            // involved, and it does not change any result.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)-40, c.SP, num); }
            sm.WriteU32(c.SP + 0x1C, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0x1C, c.S1); }
            // SP+0x38 is 16 bytes above the caller's stack pointer, the slot past the four
            // register arguments, so S1 becomes the fifth argument. That argument is a pointer to
            // a record read at +4 and +8 and written at +20.
            c.S1 = sm.ReadU32(c.SP + 0x38);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0x38, c.S1); }
            sm.WriteU32(c.SP + 0x20, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0x20, c.RA); }
            sm.WriteU32(c.SP + 0x18, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0x18, c.S0); }
            c.V0 = sm.ReadU32(c.S1 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 4, c.V0); }
            c.V1 = sm.ReadU32(c.S1 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 8, c.V1); }
            uint num2 = c.V0;
            uint rt = c.V1;
            c.V0 = (uint)((num2 < rt) ? 1u : 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(2, 2, 3, c.V0, num2, rt); }
            // Nothing is projected or written unless record+4 is below record+8 as unsigned
            // values. For example 5 and 5 fail and go straight to the epilogue.
            if (c.V0 == 0)
            {
                c.T0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.T0); }
            }
            else
            {
                // A0 is overwritten below, so T0 keeps the first argument, the source of the four
                // words later copied into the entry.
                c.T0 = c.A0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 4, c.T0); }
                // The first vector at A1 goes into GTE data registers 0 and 1, and RTPS projects
                // it alone, leaving its screen XY in register 14.
                uint val = sm.ReadU32(c.A1);
                global::RecompOne.Runtime.Gte.Write(0, val);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.A1, val);
                uint val2 = sm.ReadU32(c.A1 + 4);
                global::RecompOne.Runtime.Gte.Write(1, val2);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.A1 + 4, val2);
                global::RecompOne.Runtime.Gte.Rtps(12, false);
                // 528482304 is 0x1F800000. The word at 0x1F800004 is the buffer's write pointer,
                // and the word at 0x1F800000, read later, is the table base.
                c.S0 = 528482304u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0); }
                c.S0 = sm.ReadU32(c.S0 + 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.S0 + 4, c.S0); }
                uint num3 = c.S0;
                // The first vector's screen XY is stored at entry+8 before the other three are
                // projected, since RTPT overwrites register 14.
                c.V0 = c.S0 + 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 16, (short)8, c.V0, num3); }
                uint val3 = global::RecompOne.Runtime.Gte.Read(14);
                sm.WriteU32(c.V0, val3);
                RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, val3);
                // The remaining vectors sit at A1+8, A1+16 and A1+24, and RTPT projects them
                // together into registers 12, 13 and 14. Pushing three more depths through the Z
                // FIFO leaves all four vectors' depths in SZ0 to SZ3 for AVSZ4.
                uint num4 = c.A1;
                c.A0 = c.A1 + 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 5, (short)8, c.A0, num4); }
                uint num5 = c.A1;
                c.V1 = c.A1 + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 5, (short)16, c.V1, num5); }
                uint num6 = c.A1;
                c.V0 = c.A1 + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, (short)24, c.V0, num6); }
                uint val4 = sm.ReadU32(c.A0);
                global::RecompOne.Runtime.Gte.Write(0, val4);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(0, c.A0, val4);
                uint val5 = sm.ReadU32(c.A0 + 4);
                global::RecompOne.Runtime.Gte.Write(1, val5);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(1, c.A0 + 4, val5);
                uint val6 = sm.ReadU32(c.V1);
                global::RecompOne.Runtime.Gte.Write(2, val6);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(2, c.V1, val6);
                uint val7 = sm.ReadU32(c.V1 + 4);
                global::RecompOne.Runtime.Gte.Write(3, val7);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(3, c.V1 + 4, val7);
                uint val8 = sm.ReadU32(c.V0);
                global::RecompOne.Runtime.Gte.Write(4, val8);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(4, c.V0, val8);
                uint val9 = sm.ReadU32(c.V0 + 4);
                global::RecompOne.Runtime.Gte.Write(5, val9);
                RecompOne.Runtime.Pgxp.PgxpCpu.Lwc2(5, c.V0 + 4, val9);
                global::RecompOne.Runtime.Gte.Rtpt(12, false);
                uint num7 = c.A2;
                // Bit 1 of the third argument picks the control word for entry+4. When the bit is
                // set the word is 0x2E5898B8; when it is clear the choice depends on a global
                // word.
                c.V0 = c.A2 & 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, (ushort)2, c.V0, num7); }
                if (c.V0 != 0)
                {
                    c.V0 = 0x2E580000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    uint num8 = c.V0;
                    c.V0 = c.V0 | 0x98B8;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)39096, c.V0, num8); }
                }
                else
                {
                    c.V0 = 0x2E580000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    c.V0 = 0x80110000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    // 0x80110000 + 17656 is 0x801144F8. A zero word there selects 0x2E181818, and
                    // any other value selects 0x2E080808.
                    c.V0 = sm.ReadU32(c.V0 + 17656);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 + 17656, c.V0); }
                    if (c.V0 == 0)
                    {
                        c.V0 = 0x2E180000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                        uint num9 = c.V0;
                        c.V0 = c.V0 | 0x1818;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)6168, c.V0, num9); }
                    }
                    else
                    {
                        c.V0 = 0x2E180000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                        c.V0 = 0x2E080000u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                        uint num10 = c.V0;
                        c.V0 = c.V0 | 0x808;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, (ushort)2056, c.V0, num10); }
                    }
                }
                // All three choices meet here, so entry+4 and the screen positions are written
                // before the depth test. They stay in the buffer even when the entry is neither
                // linked nor the pointer advanced.
                sm.WriteU32(c.S0 + 4, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                // After these stores, entry+8, +16, +24 and +32 hold the screen XY of vectors
                // zero, one, three and two. The odd slots +12, +20, +28 and +36 are left for the
                // copy from the first argument.
                uint num11 = c.S0;
                c.A0 = c.S0 + 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)16, c.A0, num11); }
                uint num12 = c.S0;
                c.V1 = c.S0 + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, (short)32, c.V1, num12); }
                uint num13 = c.S0;
                c.V0 = c.S0 + 24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 16, (short)24, c.V0, num13); }
                uint val10 = global::RecompOne.Runtime.Gte.Read(12);
                sm.WriteU32(c.A0, val10);
                RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(12, c.A0, val10);
                uint val11 = global::RecompOne.Runtime.Gte.Read(13);
                sm.WriteU32(c.V1, val11);
                RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(13, c.V1, val11);
                uint val12 = global::RecompOne.Runtime.Gte.Read(14);
                sm.WriteU32(c.V0, val12);
                RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(14, c.V0, val12);
                // AVSZ4 averages SZ0 to SZ3 into register 7. That result is stored straight into
                // record+20 and read back as a plain word.
                global::RecompOne.Runtime.Gte.Avsz4();
                uint num14 = c.S1;
                c.V0 = c.S1 + 20;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 17, (short)20, c.V0, num14); }
                uint val13 = global::RecompOne.Runtime.Gte.Read(7);
                sm.WriteU32(c.V0, val13);
                RecompOne.Runtime.Pgxp.PgxpCpu.Swc2(7, c.V0, val13);
                c.V0 = sm.ReadU32(c.S1 + 20);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 20, c.V0); }
                uint num15 = c.V0;
                // The average is halved with an arithmetic shift, so sign is kept, and then added
                // to the fourth argument. For example an average of 100 with A3 = 10 gives 60, and
                // an average of 7 halves to 3 before the addition.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, num15); }
                uint num16 = c.V0;
                uint rt2 = c.A3;
                c.A3 = num16 + rt2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 2, 7, c.A3, num16, rt2); }
                // record+20 receives the final depth on both branches. A negative depth stops here
                // without linking the entry or advancing the buffer pointer.
                if ((int)c.A3 < 0)
                {
                    sm.WriteU32(c.S1 + 20, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.S1 + 20, c.A3); }
                }
                else
                {
                    sm.WriteU32(c.S1 + 20, c.A3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(7, c.S1 + 20, c.A3); }
                    c.V0 = 0x80140000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                    // 0x80140000 - 5480 is 0x8013EA98. The depth is accepted only when it is at
                    // most that word minus 3, so with a word of 1024, depths 0 to 1021 pass and
                    // 1022 returns early.
                    c.V0 = sm.ReadU32(c.V0 - 5480);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0 - 5480, c.V0); }
                    uint num17 = c.V0;
                    c.V0 = c.V0 - 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)-3, c.V0, num17); }
                    uint num18 = c.V0;
                    uint rt3 = c.A3;
                    c.V0 = (uint)(((int)num18 < (int)rt3) ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 7, c.V0, num18, rt3); }
                    if (c.V0 != 0)
                    {
                        c.V0 = 9u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 9u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                        // Byte 9 goes into the top byte of entry+0, and the merge below keeps that
                        // byte. Nine is the count of words from entry+4 to entry+36, which follow
                        // the first word in the 40-byte entry.
                        sm.WriteU8(c.S0 + 3, (byte)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
                        // Four words from the first argument are copied into entry+12, +20, +28
                        // and +36, interleaved with the screen positions.
                        c.V0 = sm.ReadU32(c.T0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.T0, c.V0); }
                        c.V1 = sm.ReadU32(c.T0 + 4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.T0 + 4, c.V1); }
                        c.A0 = sm.ReadU32(c.T0 + 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.T0 + 8, c.A0); }
                        c.A1 = sm.ReadU32(c.T0 + 12);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.T0 + 12, c.A1); }
                        sm.WriteU32(c.S0 + 12, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                        sm.WriteU32(c.S0 + 20, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 20, c.V1); }
                        sm.WriteU32(c.S0 + 28, c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 28, c.A0); }
                        sm.WriteU32(c.S0 + 36, c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S0 + 36, c.A1); }
                        // The halfword at source+6, the upper half of the word just copied to
                        // entry+20, is parked in the frame at SP+16 so it can be passed by
                        // address.
                        c.V0 = sm.ReadU16(c.T0 + 6);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.T0 + 6, c.V0); }
                        sm.WriteU16(c.SP + 16, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 16, c.V0); }
                        uint num19 = c.A2;
                        c.V0 = c.A2 & 1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 6, (ushort)1, c.V0, num19); }
                        // Bit 0 of the third argument makes the second argument of
                        // ChangeTPage__FPUsi 2 when set and 1 when clear. The first argument is
                        // always the address SP+16.
                        if (c.V0 != 0)
                        {
                            c.A0 = c.SP + 16;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
                            c.A1 = 2u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                        }
                        else
                        {
                            c.A0 = c.SP + 16;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP); }
                            c.A1 = 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1); }
                        }
                        // RA is given the return address the callee would see, and then the call
                        // runs directly as a C# method. A2 and A3 are reloaded afterwards, but S0
                        // (the entry) and S1 (the record) are used as they stand.
                        c.RA = 2148393748u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                        Recompiled.nfs4_nfs4.ChangeTPage__FPUsi(c, m);
                        c.T0 = 528482304u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(8, c.T0); }
                        uint num20 = c.T0;
                        c.T0 = c.T0 | 4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(8, 8, (ushort)4, c.T0, num20); }
                        // A1 and A3 become the masks 0x00FFFFFF and 0xFF000000, which split a word
                        // into its top byte and its low 24 bits.
                        c.A1 = 16711680u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1); }
                        uint num21 = c.A1;
                        c.A1 = c.A1 | 0xFFFF;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, (ushort)65535, c.A1, num21); }
                        // The halfword is read back from SP+16 after the call, so whatever
                        // ChangeTPage__FPUsi left there replaces the upper half of entry+20 at
                        // entry+22.
                        c.V0 = sm.ReadU16(c.SP + 16);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 16, c.V0); }
                        c.A2 = 528482304u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2); }
                        c.A2 = sm.ReadU32(c.A2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.A2, c.A2); }
                        c.A3 = 4278190080u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3); }
                        sm.WriteU16(c.S0 + 22, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 22, c.V0); }
                        c.V0 = sm.ReadU32(c.S1 + 20);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 20, c.V0); }
                        // The buffer pointer at 0x1F800004 has not been advanced yet, so S0
                        // reloads to the same entry address.
                        c.S0 = sm.ReadU32(c.T0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.T0, c.S0); }
                        uint num22 = c.V0;
                        // The table slot is base + depth*4; for example, depth 60 gives base +
                        // 240.
                        c.V0 = c.V0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, num22); }
                        uint num23 = c.V0;
                        uint rt4 = c.A2;
                        c.V0 = num23 + rt4;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, num23, rt4); }
                        c.V1 = sm.ReadU32(c.S0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0, c.V1); }
                        c.V0 = sm.ReadU32(c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V0, c.V0); }
                        uint num24 = c.V1;
                        uint rt5 = c.A3;
                        // Entry+0 keeps its top byte, the 9, and takes the slot's low 24 bits, so
                        // the entry now refers to whatever the slot referred to.
                        c.V1 = num24 & rt5;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 7, c.V1, num24, rt5); }
                        uint num25 = c.V0;
                        uint rt6 = c.A1;
                        c.V0 = num25 & rt6;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, num25, rt6); }
                        uint num26 = c.V1;
                        uint num27 = c.V0;
                        c.V1 = num26 | num27;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, num26, num27); }
                        sm.WriteU32(c.S0, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0, c.V1); }
                        // The slot address is recomputed from record+20 rather than kept from
                        // before, and it must still equal the slot read above for the chain to
                        // stay intact.
                        c.A0 = sm.ReadU32(c.S1 + 20);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 20, c.A0); }
                        uint num28 = c.S0;
                        // S0+40 is the next free position. Storing it at 0x1F800004 makes the
                        // following entry start after this one's 40 bytes.
                        c.V1 = c.S0 + 40;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 16, (short)40, c.V1, num28); }
                        uint num29 = c.A0;
                        c.A0 = c.A0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 2, c.A0, num29); }
                        uint num30 = c.A0;
                        uint rt7 = c.A2;
                        c.A0 = num30 + rt7;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 6, c.A0, num30, rt7); }
                        c.V0 = sm.ReadU32(c.A0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0, c.V0); }
                        // The slot keeps its own top byte and takes the entry address's low 24
                        // bits. This puts the entry at the head of that slot's chain, ahead of
                        // what the slot referred to before.
                        uint num31 = c.S0;
                        uint rt8 = c.A1;
                        c.A1 = num31 & rt8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(5, 16, 5, c.A1, num31, rt8); }
                        sm.WriteU32(c.T0, c.V1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.T0, c.V1); }
                        uint num32 = c.V0;
                        uint rt9 = c.A3;
                        c.V0 = num32 & rt9;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 7, c.V0, num32, rt9); }
                        uint num33 = c.V0;
                        uint rt10 = c.A1;
                        c.V0 = num33 | rt10;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 5, c.V0, num33, rt10); }
                        sm.WriteU32(c.A0, c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.A0, c.V0); }
                    }
                }
            }
            // Every path ends here, so S0 and S1, changed only on the projecting path, are
            // restored for the caller. SP then returns to its value on entry.
            c.RA = sm.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA); }
            c.S1 = sm.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = sm.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0); }
            uint num34 = c.SP;
            c.SP += 40;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { global::RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)40, c.SP, num34); }
        }
    }
}
