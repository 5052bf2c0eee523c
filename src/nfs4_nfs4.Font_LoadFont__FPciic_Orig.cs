/*
 * Loads a font from a data block found through a global pointer and hands it to the texture and
 * text routines. Font_LoadFont__FPciic_Orig takes four arguments in A0–A3 and keeps them in saved
 * registers across its calls. It swaps the two nibbles of every byte in the block, passes the
 * block to Texture_Vramf, and after waitdraw swaps the nibbles back. It then builds sixteen colour
 * entries from a word table and switches to the font. Last, it shrinks the font's memory, sets a
 * default tint and colour, and returns a value in V0. Font_TextXY__FPcii runs a registered hook in
 * place of its own body when one is set.
 */
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Follows the MIPS calling convention on the shared CpuContext: A0–A3 hold the four
        /// arguments and V0 holds the result, which is the third argument plus the signed halfword
        /// at offset 6 of the font block. It opens a 56-byte stack frame and restores every saved
        /// register it uses before returning, so callers see S0–S6, RA and SP unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Font_LoadFont__FPciic_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Every load and store below goes through ram, so an IMemory that is not a PSMemory
            // makes this cast throw InvalidCastException before anything is written.
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            // The entry SP is kept only so the PGXP tracker can be told the old and new value of
            // register 29.
            uint __savedSP = c.SP;
            c.SP = c.SP - 56;
            // Each guarded PgxpCpu call reports the step just before it to the PGXP tracker and
            // changes no register or memory. The register numbers in these calls must keep
            // matching the registers that step touches, or tracking will drift.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -56, c.SP, __savedSP);
            // Frame layout: S0–S2 sit at SP+24..+32, S3 at +36, S4 at +40, S5 at +44, S6 at +48
            // and RA at +52. SP+16 is left free for the fifth argument of Texture_Vramf, and the
            // restore sequence at the end reads back these same slots.
            ram.WriteU32(c.SP + 36, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 36, c.S3);
            // The arguments move into saved registers because every call below overwrites A0–A3.
            // S3 keeps the first argument for Font_SwitchFont and resizememadr, S5 and S6 keep the
            // second and third for Texture_Vramf, and S4 keeps the fourth for Font_ComputeColors.
            c.S3 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 4, c.S3);
            ram.WriteU32(c.SP + 44, c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, c.SP + 44, c.S5);
            c.S5 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 5, c.S5);
            ram.WriteU32(c.SP + 48, c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, c.SP + 48, c.S6);
            c.S6 = c.A2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 6, c.S6);
            ram.WriteU32(c.SP + 40, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 40, c.S4);
            c.S4 = c.A3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 7, c.S4);
            ram.WriteU32(c.SP + 52, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 52, c.RA);
            ram.WriteU32(c.SP + 32, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 32, c.S2);
            ram.WriteU32(c.SP + 28, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 28, c.S1);
            ram.WriteU32(c.SP + 24, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24, c.S0);
            // RA is set to a fixed value before each call, so the callee finds in RA the value it
            // saves and returns through.
            c.RA = 2148320852u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            setfont(c, m);
            c.V0 = 2148728832u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // S2 is read only after setfont has run, and it holds the font block address for the
            // rest of the method. The reads below treat offsets 4 and 6 as signed halfwords and
            // the data as starting at offset 16.
            c.S2 = ram.ReadU32(c.V0 + 28440u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.V0 + 28440u, c.S2);
            c.V0 = (uint)(short)ram.ReadU16(c.S2 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 4, c.V0);
            c.V1 = (uint)(short)ram.ReadU16(c.S2 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S2 + 6, c.V1);
            uint dt_4 = c.V0;
            uint dt_5 = c.V1;
            long dt_6 = (long)(int)dt_4 * (long)(int)dt_5;
            c.LO = (uint)dt_6;
            c.HI = (uint)(dt_6 >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, dt_4, dt_5, true);
            c.V0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
            // These three steps divide the signed product by two, rounding toward zero. The sign
            // bit is added before the arithmetic shift. For example, 7 gives (7+0)>>1 = 3, and -7
            // gives (-7+1)>>1 = -3. The result in S1 is the number of bytes both swap loops walk.
            uint dt_7 = c.V0;
            c.V1 = c.V0 >> 31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, dt_7);
            uint dt_8 = c.V0;
            uint dt_9 = c.V1;
            c.V0 = dt_8 + dt_9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, dt_8, dt_9);
            uint dt_10 = c.V0;
            c.S1 = (uint)((int)c.V0 >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(17, 2, 1, c.S1, dt_10);
            // S0 is the byte index for the first loop, counting from 0 up to S1.
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            // A count of zero or less skips the loop entirely, so no byte is changed. Otherwise
            // the loop runs at least once, starting at S2+16.
            if ((int)c.S1 > 0)
            {
                uint dt_11 = c.S0;
                uint dt_12 = c.S2;
                c.A0 = dt_11 + dt_12;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_11, dt_12);
                while (true)
                {
                    // Interrupts are polled once per byte so long blocks do not starve pending
                    // interrupts.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = ram.ReadU8(c.A0 + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    uint dt_13 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, dt_13);
                    uint dt_14 = c.V1;
                    // The low nibble moves up and the high nibble moves down, for example 0x3A
                    // becomes 0xA3. Only the low byte of the result is stored.
                    c.V0 = c.V1 & 15u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 15, c.V0, dt_14);
                    uint dt_15 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, dt_15);
                    uint dt_16 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 4, c.V1, dt_16);
                    uint dt_17 = c.V0;
                    uint dt_18 = c.V1;
                    c.V0 = dt_17 | dt_18;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, dt_17, dt_18);
                    ram.WriteU8(c.A0 + 16, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 16, c.V0);
                    uint dt_19 = c.S0;
                    uint dt_20 = c.S1;
                    c.V0 = (((int)dt_19 < (int)dt_20) ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 17, c.V0, dt_19, dt_20);
                    // The loop stops once the incremented index is no longer below S1, after
                    // exactly S1 bytes.
                    if (c.V0 == 0) break;
                    uint dt_21 = c.S0;
                    uint dt_22 = c.S2;
                    c.A0 = dt_21 + dt_22;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_21, dt_22);
                }
                uint dt_23 = c.S0;
                uint dt_24 = c.S2;
                c.A0 = dt_23 + dt_24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_23, dt_24);
            }
            // The word at GP+4864 is compared with 0xFFFFFFFF. Only when it equals that value is
            // Texture_GetClutId called first.
            c.V1 = ram.ReadU32(c.GP + 4864u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.GP + 4864u, c.V1);
            c.V0 = 4294967295u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            }
            else
            {
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                // A1 and A2 are two addresses 4 bytes apart below the same upper half. They are
                // passed to Texture_GetClutId with A0 = 1.
                c.A1 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                uint dt_25 = c.A1;
                c.A1 = c.A1 - 5316u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)(-5316), c.A1, dt_25);
                c.A2 = 2148794368u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, c.A2);
                uint dt_26 = c.A2;
                c.A2 = c.A2 - 5312u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)(-5312), c.A2, dt_26);
                c.A0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                c.RA = 2148320988u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Texture_GetClutId__FiPiT1(c, m);
                c.A0 = c.S2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            }
            // Texture_Vramf gets the font block, the second and third arguments, and the word at
            // GP+4864. That word is read again here, so any value left there by the branch above
            // is what gets passed on.
            c.A1 = c.S5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
            c.A2 = c.S6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 22, c.A2);
            c.A3 = ram.ReadU32(c.GP + 4864u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.GP + 4864u, c.A3);
            c.V0 = ram.ReadU32(c.GP + 4868u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.GP + 4868u, c.V0);
            // S0 is cleared before the call, not after it. The second swap loop relies on S0 still
            // being 0 when Texture_Vramf returns, as a saved register should be.
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            // Under this calling convention the fifth argument goes on the stack at SP+16, and
            // here it is the word at GP+4868.
            ram.WriteU32(c.SP + 16, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.RA = 2148321020u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Texture_Vramf__FP8shapetbliiii(c, m);
            c.RA = 2148321028u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // waitdraw runs before the nibbles are swapped back, so the bytes stay in swapped
            // order until it returns.
            waitdraw(c, m);
            // The font block's first word is rebuilt from two parts. Its low byte is kept, and the
            // distance from the block to the address V0 holds here (upper half plus 4256) goes in
            // the upper 24 bits. For example, a low byte of 0x05 and a distance of 0x40 give
            // 0x4005.
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint dt_27 = c.V0;
            c.V0 = c.V0 + 4256u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)4256, c.V0, dt_27);
            uint dt_28 = c.V0;
            uint dt_29 = c.S2;
            c.V0 = dt_28 - dt_29;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 18, c.V0, dt_28, dt_29);
            c.V1 = ram.ReadU8(c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            uint dt_30 = c.V0;
            c.V0 = c.V0 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, dt_30);
            uint dt_31 = c.V1;
            uint dt_32 = c.V0;
            c.V1 = dt_31 | dt_32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(3, 3, 2, c.V1, dt_31, dt_32);
            ram.WriteU32(c.S2, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2, c.V1);
            // The same nibble swap runs again over the same S1 bytes from offset 16. Because
            // swapping twice restores each byte, the data ends in its starting order. This depends
            // on S1 and S2 having survived the calls in between.
            if ((int)c.S1 > 0)
            {
                uint dt_33 = c.S0;
                uint dt_34 = c.S2;
                c.A0 = dt_33 + dt_34;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_33, dt_34);
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.V1 = ram.ReadU8(c.A0 + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    uint dt_35 = c.S0;
                    c.S0 = c.S0 + 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, dt_35);
                    uint dt_36 = c.V1;
                    c.V0 = c.V1 & 15u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 3, 15, c.V0, dt_36);
                    uint dt_37 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 4, c.V0, dt_37);
                    uint dt_38 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 3, 4, c.V1, dt_38);
                    uint dt_39 = c.V0;
                    uint dt_40 = c.V1;
                    c.V0 = dt_39 | dt_40;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, dt_39, dt_40);
                    ram.WriteU8(c.A0 + 16, (byte)(c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 16, c.V0);
                    uint dt_41 = c.S0;
                    uint dt_42 = c.S1;
                    c.V0 = (((int)dt_41 < (int)dt_42) ? 1u : 0u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 17, c.V0, dt_41, dt_42);
                    if (c.V0 == 0) break;
                    uint dt_43 = c.S0;
                    uint dt_44 = c.S2;
                    c.A0 = dt_43 + dt_44;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_43, dt_44);
                }
                uint dt_45 = c.S0;
                uint dt_46 = c.S2;
                c.A0 = dt_45 + dt_46;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 16, 18, c.A0, dt_45, dt_46);
            }
            // The sixteen-entry loop reads consecutive words from a table at the upper half plus
            // 4192. Its 16 four-byte entries end at +4256, the address used for the header word
            // above.
            c.S0 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint dt_47 = c.V0;
            c.S1 = c.V0 + 4192u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, (short)4192, c.S1, dt_47);
            do
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.A1 = ram.ReadU32(c.S1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1, c.A1);
                c.A2 = 0u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                uint dt_48 = c.S4;
                // Font_ComputeColors receives the loop index, the table word, zero, and the low
                // byte of the fourth argument.
                c.A3 = c.S4 & 255u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(7, 20, 255, c.A3, dt_48);
                uint dt_49 = c.S1;
                c.S1 = c.S1 + 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, (short)4, c.S1, dt_49);
                uint dt_50 = c.S0;
                c.S0 = c.S0 + 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, dt_50);
                c.RA = 2148321144u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                Font_ComputeColors__Fiiic(c, m);
                uint dt_51 = c.S0;
                // Because S0 is incremented before this test, the loop calls Font_ComputeColors
                // for indices 0 through 15 and then stops.
                c.V0 = (((int)c.S0 < 16) ? 1u : 0u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)16, c.V0, dt_51);
            } while (c.V0 != 0);
            c.RA = 2148321164u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Font_ReSetBlitter__Fv(c, m);
            c.A0 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            c.RA = 2148321172u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // Font_SwitchFont gets the first argument, which S3 has kept since entry.
            Font_SwitchFont__FPc(c, m);
            c.A0 = c.S3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 19, c.A0);
            c.V0 = 2148728832u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // The global font pointer is read again after Font_SwitchFont. resizememadr then gets
            // the first argument and a size equal to that pointer minus (first argument - 16). For
            // example, a first argument of 0x1000 and a pointer of 0x1200 give 0x210.
            c.A1 = ram.ReadU32(c.V0 + 28440u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 + 28440u, c.A1);
            uint dt_52 = c.A0;
            c.V0 = c.A0 - 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 4, (short)(-16), c.V0, dt_52);
            uint dt_53 = c.A1;
            uint dt_54 = c.V0;
            c.A1 = dt_53 - dt_54;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 5, 2, c.A1, dt_53, dt_54);
            c.RA = 2148321196u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            resizememadr(c, m);
            // The two steps combine into 0x808080, which is passed to Font_TextTint. The upper
            // part comes from the load, the lower 0x8080 from the OR.
            c.A0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            uint dt_55 = c.A0;
            c.A0 = c.A0 | 32896u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4, 4, 32896, c.A0, dt_55);
            c.RA = 2148321208u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Font_TextTint__Fi(c, m);
            // The text colour is set to 2 after the tint.
            c.A0 = 2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            c.RA = 2148321216u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            Font_TextColor__Fi(c, m);
            // The halfword at offset 6 is read through S2 before S2 is restored below, since after
            // the restore S2 no longer points at the font block.
            c.V0 = (uint)(short)ram.ReadU16(c.S2 + 6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 6, c.V0);
            c.RA = ram.ReadU32(c.SP + 52);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 52, c.RA);
            c.S5 = ram.ReadU32(c.SP + 44);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = ram.ReadU32(c.SP + 40);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = ram.ReadU32(c.SP + 36);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = ram.ReadU32(c.SP + 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ram.ReadU32(c.SP + 28);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ram.ReadU32(c.SP + 24);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24, c.S0);
            // The return value is the third argument plus that halfword. It is added while S6
            // still holds the argument, so moving the S6 reload above this step would change the
            // result.
            uint dt_56 = c.S6;
            uint dt_57 = c.V0;
            c.V0 = dt_56 + dt_57;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 22, 2, c.V0, dt_56, dt_57);
            c.S6 = ram.ReadU32(c.SP + 48);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, c.SP + 48, c.S6);
            uint dt_58 = c.SP;
            // Releasing the 56-byte frame returns SP to its value at entry.
            c.SP = c.SP + 56;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)56, c.SP, dt_58);
        }

        /// <summary>
        /// Dispatches through hook slot 1434. A registered hook replaces the whole call, and
        /// Font_TextXY__FPcii_Orig runs only when the slot is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlotAttribute(1434)]
        public static void Font_TextXY__FPcii(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var __hook = __HookSlots[1434];
            // The hook receives the same context and memory, and control returns right away, so
            // the hook alone decides what registers and memory look like afterwards.
            if (__hook is not null) { __hook(c, m); return; }
            Font_TextXY__FPcii_Orig(c, m);
        }
    }
}
