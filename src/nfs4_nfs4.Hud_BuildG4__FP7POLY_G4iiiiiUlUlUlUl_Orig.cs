/*
 * Builds four-corner HUD polygon packets from a rectangle given as x, y, width and height, and
 * sends two entry points through replaceable hook slots. Each builder uses the MIPS o32 calling
 * convention on CpuContext. The packet pointer arrives in A0, a flag in A1, and x and y in A2 and
 * A3; the remaining arguments sit on the caller's stack from 0x10 above the caller's SP. The
 * builders store colour words, call SetPolyG4 or SetPolyF4, then call SetSemiTrans with the packet
 * and flag, and finally write each corner as (y << 16) | x. Every register step is mirrored to
 * PgxpCpu while Pgxp.CpuTracking is on, so the tracked copies stay in step with the registers.
 */
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        /// <summary>
        /// Fills a gradient quad at A0 with four colours and the corners of the box x=A2, y=A3,
        /// width=arg5, height=arg6. Colours come from arg7 to arg10 and go to offsets +4, +0xC,
        /// +0x14 and +0x1C, so they alternate with the corner words at 8-byte stride.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_BuildG4__FP7POLY_G4iiiiiUlUlUlUl_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            uint oldSp;
            uint temp_v0;
            uint temp_s2;
            uint temp_s3;
            uint temp_s5;
            uint temp_s0;

            // The frame is 0x30 bytes, so the fifth argument, at the caller's SP+0x10, is read at
            // SP+0x40 and later ones follow at 4-byte steps.
            oldSp = c.SP;
            c.SP -= 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-48), c.SP, oldSp);
            ram.WriteU32(c.SP+0x1Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+0x1Cu, c.S3);
            // S3 takes the width, the fifth argument.
            c.S3 = ram.ReadU32(c.SP+0x40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+0x40u, c.S3);
            ram.WriteU32(c.SP+0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+0x14u, c.S1);
            // Arguments go into S registers because those are callee-saved and outlive the calls
            // below, while A registers may be overwritten by a callee.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            ram.WriteU32(c.SP+0x20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+0x20u, c.S4);
            c.S4 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            ram.WriteU32(c.SP+0x18u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+0x18u, c.S2);
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
            ram.WriteU32(c.SP+0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+0x10u, c.S0);
            c.S0 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 7, c.S0);
            ram.WriteU32(c.SP+0x24u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+0x24u, c.S5);
            c.S5 = ram.ReadU32(c.SP+0x44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x44u, c.S5);
            // The four colour words are the seventh to tenth arguments (0x48 to 0x54).
            c.V0 = ram.ReadU32(c.SP+0x48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+0x48u, c.V0);
            c.V1 = ram.ReadU32(c.SP+0x4Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP+0x4Cu, c.V1);
            c.A1 = ram.ReadU32(c.SP+0x50u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP+0x50u, c.A1);
            c.A2 = ram.ReadU32(c.SP+0x54u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP+0x54u, c.A2);
            ram.WriteU32(c.SP+0x28u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+0x28u, c.RA);
            // The colours are stored before SetPolyG4 runs, so anything that call writes into the
            // packet is not overwritten by them afterward.
            ram.WriteU32(c.S1+0x4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1+0x4u, c.V0);
            ram.WriteU32(c.S1+0xCu, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1+0xCu, c.V1);
            ram.WriteU32(c.S1+0x14u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1+0x14u, c.A1);
            ram.WriteU32(c.S1+0x1Cu, c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.S1+0x1Cu, c.A2);
            // RA gets a fixed value before the call, as a jump-and-link would set it. The caller's
            // own RA was already saved at SP+0x28.
            c.RA = 2148348680u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyG4(c, m);
            // A0 and A1 are reloaded from S1 and S4 because SetPolyG4 is free to change argument
            // registers. SetSemiTrans gets the packet and the flag from A1.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            c.RA = 2148348692u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSemiTrans(c, m);
            temp_s0 = c.S0;
            // Corners are packed with y in the high half and x in the low half. The OR keeps the
            // halves apart only when each x value fits in 0..0xFFFF. Example: x=10, y=20 gives
            // 0x14000A.
            c.V0 = c.S0 << 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 16, c.V0, temp_s0);
            temp_v0 = c.V0;
            temp_s2 = c.S2;
            c.V1 = temp_v0 | temp_s2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 2, 18, c.V1, temp_v0, temp_s2);
            temp_s2 = c.S2;
            temp_s3 = c.S3;
            // S3 becomes the right edge x+w. With x=10, w=30 that is 40, so the top-right corner
            // is 0x140028.
            c.S3 = temp_s2 + temp_s3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 18, 19, c.S3, temp_s2, temp_s3);
            temp_v0 = c.V0;
            temp_s3 = c.S3;
            c.V0 = temp_v0 | temp_s3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 19, c.V0, temp_v0, temp_s3);
            temp_s0 = c.S0;
            temp_s5 = c.S5;
            // S0 becomes the bottom edge y+h. With h=5 it is 25, shifted to 0x190000, giving
            // 0x19000A bottom-left and 0x190028 bottom-right.
            c.S0 = temp_s0 + temp_s5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 21, c.S0, temp_s0, temp_s5);
            temp_s0 = c.S0;
            c.S0 = c.S0 << 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 16, c.S0, temp_s0);
            temp_s0 = c.S0;
            temp_s2 = c.S2;
            c.S2 = temp_s0 | temp_s2;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 16, 18, c.S2, temp_s0, temp_s2);
            temp_s0 = c.S0;
            temp_s3 = c.S3;
            c.S0 = temp_s0 | temp_s3;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 16, 19, c.S0, temp_s0, temp_s3);
            // Corners are written top-left at +8, top-right at +0x10, bottom-left at +0x18 and
            // bottom-right at +0x20.
            ram.WriteU32(c.S1+0x8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1+0x8u, c.V1);
            ram.WriteU32(c.S1+0x10u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1+0x10u, c.V0);
            ram.WriteU32(c.S1+0x18u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S1+0x18u, c.S2);
            ram.WriteU32(c.S1+0x20u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1+0x20u, c.S0);
            // Saved registers are reloaded from the same slots they were stored in, so the caller
            // sees its S registers and RA unchanged.
            c.RA = ram.ReadU32(c.SP+0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+0x28u, c.RA);
            c.S5 = ram.ReadU32(c.SP+0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x24u, c.S5);
            c.S4 = ram.ReadU32(c.SP+0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+0x20u, c.S4);
            c.S3 = ram.ReadU32(c.SP+0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+0x1Cu, c.S3);
            c.S2 = ram.ReadU32(c.SP+0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+0x18u, c.S2);
            c.S1 = ram.ReadU32(c.SP+0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x14u, c.S1);
            c.S0 = ram.ReadU32(c.SP+0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x10u, c.S0);
            // Adding 0x30 undoes the entry adjustment and returns SP to its value on entry.
            oldSp = c.SP;
            c.SP += 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, oldSp);
            return;
        }

        /// <summary>
        /// Hook entry for slot 1500. A registered handler fully replaces the original routine;
        /// otherwise the original runs with the same context and memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1500)]
        public static void Hud_BuildF4o__FP7POLY_F4iiiiiUlScSc(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // Any handler in the slot receives the same CpuContext and memory and must leave
            // registers as the original would.
            var slot = __HookSlots[1500];
            if (slot != null) { slot(c, m); return; }
            Hud_BuildF4o__FP7POLY_F4iiiiiUlScSc_Orig(c, m);
        }

        /// <summary>
        /// Fills a flat quad at A0 with one colour (arg7 at +4) and corners from x=A2, y=A3,
        /// width=arg5, height=arg6. The top edge's left and right x values are shifted by the
        /// signed bytes arg8 and arg9.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Hud_BuildF4o__FP7POLY_F4iiiiiUlScSc_Orig(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            RecompOne.Runtime.Memory.PSMemory ram = (RecompOne.Runtime.Memory.PSMemory)m;
            uint oldSp;
            uint temp_v0;
            uint temp_s0;
            uint temp_s4;
            uint temp_s5;
            uint temp_s7;
            uint temp_s2;
            uint temp_s1;

            // The frame is 0x38 bytes, so the fifth argument is read at SP+0x48 and the ninth at
            // SP+0x58.
            oldSp = c.SP;
            c.SP -= 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-56), c.SP, oldSp);
            ram.WriteU32(c.SP+0x24u, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP+0x24u, c.S5);
            c.S5 = ram.ReadU32(c.SP+0x48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x48u, c.S5);
            ram.WriteU32(c.SP+0x2Cu, c.S7);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP+0x2Cu, c.S7);
            c.S7 = ram.ReadU32(c.SP+0x4Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP+0x4Cu, c.S7);
            // Only one colour word is stored, at +4, before SetPolyF4 runs, so anything that call
            // writes to the packet is not overwritten by it.
            c.V0 = ram.ReadU32(c.SP+0x50u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP+0x50u, c.V0);
            ram.WriteU32(c.SP+0x10u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP+0x10u, c.S0);
            // S0 and S1 later hold the two offset arguments. Only their low bytes are used.
            c.S0 = ram.ReadU32(c.SP+0x54u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x54u, c.S0);
            ram.WriteU32(c.SP+0x1Cu, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP+0x1Cu, c.S3);
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            ram.WriteU32(c.SP+0x28u, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP+0x28u, c.S6);
            c.S6 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(22, 5, c.S6);
            ram.WriteU32(c.SP+0x20u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP+0x20u, c.S4);
            c.S4 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 6, c.S4);
            ram.WriteU32(c.SP+0x18u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP+0x18u, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            ram.WriteU32(c.SP+0x14u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP+0x14u, c.S1);
            c.S1 = ram.ReadU32(c.SP+0x58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x58u, c.S1);
            ram.WriteU32(c.SP+0x30u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP+0x30u, c.RA);
            ram.WriteU32(c.S3+0x4u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3+0x4u, c.V0);
            // RA gets a fixed value before the call, as a jump-and-link would set it. The caller's
            // RA was saved at SP+0x30.
            c.RA = 2148348860u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetPolyF4(c, m);
            // A0 and A1 are reloaded from S3 and S6 because argument registers are not preserved
            // across SetPolyF4.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            c.RA = 2148348872u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            SetSemiTrans(c, m);
            temp_s2 = c.S2;
            c.V0 = c.S2 << 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 16, c.V0, temp_s2);
            temp_s0 = c.S0;
            // A left shift by 24 followed by an arithmetic right shift by 24 sign-extends the low
            // byte. For example, 0x1FE becomes 0xFE and then -2.
            c.S0 = c.S0 << 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(16, 16, 24, c.S0, temp_s0);
            temp_s0 = c.S0;
            c.S0 = (uint)((int)c.S0 >> 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 24, c.S0, temp_s0);
            temp_s4 = c.S4;
            temp_s0 = c.S0;
            // Top-left x is x plus the first offset. With x=10 and offset -2 the corner is (8, y);
            // unsigned addition wraps the same way as signed.
            c.S0 = temp_s4 + temp_s0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 16, c.S0, temp_s4, temp_s0);
            temp_v0 = c.V0;
            temp_s0 = c.S0;
            c.S0 = temp_v0 | temp_s0;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(16, 2, 16, c.S0, temp_v0, temp_s0);
            temp_s4 = c.S4;
            temp_s5 = c.S5;
            // S5 holds the unshifted right edge x+w. It is used directly for the bottom-right
            // corner and, after adding the second offset, for the top-right corner.
            c.S5 = temp_s4 + temp_s5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(21, 20, 21, c.S5, temp_s4, temp_s5);
            temp_s1 = c.S1;
            c.S1 = c.S1 << 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 24, c.S1, temp_s1);
            temp_s1 = c.S1;
            c.S1 = (uint)((int)c.S1 >> 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(17, 17, 24, c.S1, temp_s1);
            temp_s5 = c.S5;
            temp_s1 = c.S1;
            // With x=10, w=30 and second offset 3, top-right x is 43, so with y=20 the word is
            // 0x14002B.
            c.S1 = temp_s5 + temp_s1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 21, 17, c.S1, temp_s5, temp_s1);
            temp_v0 = c.V0;
            temp_s1 = c.S1;
            c.V0 = temp_v0 | temp_s1;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, temp_v0, temp_s1);
            temp_s2 = c.S2;
            temp_s7 = c.S7;
            // The bottom edge y+h is shifted once and ORed with the unshifted x and x+w. Only the
            // top edge carries the offsets.
            c.S2 = temp_s2 + temp_s7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(18, 18, 23, c.S2, temp_s2, temp_s7);
            temp_s2 = c.S2;
            c.S2 = c.S2 << 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 18, 16, c.S2, temp_s2);
            temp_s2 = c.S2;
            temp_s4 = c.S4;
            c.S4 = temp_s2 | temp_s4;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(20, 18, 20, c.S4, temp_s2, temp_s4);
            temp_s2 = c.S2;
            temp_s5 = c.S5;
            c.S2 = temp_s2 | temp_s5;
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(18, 18, 21, c.S2, temp_s2, temp_s5);
            // Corners go to consecutive words: top-left at +8, top-right at +0xC, bottom-left at
            // +0x10, bottom-right at +0x14. With y=20 and h=5 the bottom words are 0x19000A and
            // 0x190028.
            ram.WriteU32(c.S3+0x8u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S3+0x8u, c.S0);
            ram.WriteU32(c.S3+0xCu, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3+0xCu, c.V0);
            ram.WriteU32(c.S3+0x10u, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.S3+0x10u, c.S4);
            ram.WriteU32(c.S3+0x14u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S3+0x14u, c.S2);
            // All eight saved registers, RA and S0 to S7 except the unused slots, are reloaded
            // before SP is restored, because the slots are addressed from SP.
            c.RA = ram.ReadU32(c.SP+0x30u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+0x30u, c.RA);
            c.S7 = ram.ReadU32(c.SP+0x2Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP+0x2Cu, c.S7);
            c.S6 = ram.ReadU32(c.SP+0x28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP+0x28u, c.S6);
            c.S5 = ram.ReadU32(c.SP+0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP+0x24u, c.S5);
            c.S4 = ram.ReadU32(c.SP+0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP+0x20u, c.S4);
            c.S3 = ram.ReadU32(c.SP+0x1Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP+0x1Cu, c.S3);
            c.S2 = ram.ReadU32(c.SP+0x18u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+0x18u, c.S2);
            c.S1 = ram.ReadU32(c.SP+0x14u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x14u, c.S1);
            c.S0 = ram.ReadU32(c.SP+0x10u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x10u, c.S0);
            // Adding 0x38 undoes the entry adjustment and returns SP to its value on entry.
            oldSp = c.SP;
            c.SP += 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, oldSp);
            return;
        }

        /// <summary>
        /// Hook entry for slot 1501. It runs a registered handler in place of the original, or
        /// falls through to Hud_FBuildGT4__FP13HudPmx_tShapeiiUl_Orig when the slot is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [RecompOne.Runtime.Modding.HookSlot(1501)]
        public static void Hud_FBuildGT4__FP13HudPmx_tShapeiiUl(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // A non-null handler returns at once, so the original routine is skipped completely,
            // not run afterward.
            var slot = __HookSlots[1501];
            if (slot != null) { slot(c, m); return; }
            Hud_FBuildGT4__FP13HudPmx_tShapeiiUl_Orig(c, m);
        }
    }
}
