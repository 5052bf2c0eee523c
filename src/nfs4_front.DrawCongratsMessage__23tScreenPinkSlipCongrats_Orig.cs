/*
 * Builds and lays out the pink-slip congratulations text, fills in the car won in that race, and
 * routes prize calculation through a hook slot. Each statement models one MIPS instruction acting
 * on the shared CpuContext registers and PSMemory. When Pgxp.CpuTracking is on, a matching PgxpCpu
 * call mirrors each instruction. DrawCongratsMessage fetches localized words and player names,
 * formats them with sprintf into a stack buffer, then word-wraps that buffer inside a stack
 * rectangle. GetCar has the car manager fill the caller's tCarInfo, then remaps one of its bytes.
 * Every routine saves the callee-saved registers it uses in its own frame and restores them before
 * returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using RecompOne.Runtime.Pgxp;
using static Recompiled.nfs4_nfs4;

namespace Recompiled
{
    public static partial class nfs4_front
    {
        // Draw the "congrats" message 
        // Parameters:
        // C++ arg a0 ($a0/r4) = screen (tScreenPinkSlipCongrats*)
        // Return: none
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawCongratsMessage__23tScreenPinkSlipCongrats_Orig(CpuContext c, IMemory m0)
        {
            var m = (PSMemory)m0;
            var subbedSP = c.SP;
            // Reserves a 0x138-byte frame. The callee-saved registers go at SP+0x120 through
            // SP+0x130, and the 256 bytes from SP+0x20 to SP+0x120 serve as the sprintf output
            // buffer.
            c.SP -= 0x138;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x138), c.SP, subbedSP);
            m.WriteU32(c.SP + 0x12c, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x12c, c.S3);
            // S3 keeps the screen pointer across every call below, because A0 is reused for each
            // callee's first argument.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
            c.V0 = 0x29;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The halfwords at SP+0x18, 0x1a, 0x1c and 0x1e hold 41, 60, 420 and 200, with 200
            // stored inside each branch. The word-wrap call later receives them as its rectangle
            // argument.
            m.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = 0x3c;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 0x1a, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1a, c.V0);
            c.V0 = 0x1a4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            m.WriteU16(c.SP + 0x1c, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1c, c.V0);
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Reads a global byte that selects the argument order used below.
            c.V0 = m.ReadU8(c.V0 + 0x5bf8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 0xc8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            m.WriteU32(c.SP + 0x130, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x130, c.RA);
            m.WriteU32(c.SP + 0x128, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x128, c.S2);
            m.WriteU32(c.SP + 0x124, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x124, c.S1);
            m.WriteU32(c.SP + 0x120, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x120, c.S0);
            var origA0 = c.V0;
            c.V0 -= 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-2), c.V0, origA0);
            var origA1 = c.V0;
            // Subtracting 2 and doing an unsigned compare below 2 sets V0 to 1 only for byte
            // values 2 and 3. Values 0 and 1 wrap to 0xFFFFFFFE and 0xFFFFFFFF, so they take the
            // first branch like any value of 4 or more.
            c.V0 = (c.V0 < 0x2) ? (uint)1 : (uint)0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (2 & 0xFFFF), c.V0, origA1);
            if (c.V0 == 0)
            {
                m.WriteU16(c.SP + 0x1e, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1e, c.V1);
                // Text word 0x276 ends up in S2 and becomes the sprintf format string in both
                // branches.
                c.A0 = 0x276;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80049058;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TextSys_Word__Fi(c, m);
                // The signed halfword at screen+388 picks a player. This first PlayerName result,
                // saved in S1, is the third sprintf argument in both branches.
                c.A0 = (uint)(short)m.ReadU16(c.S3 + 388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 388, c.A0);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.RA = 0x80049064;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlayerName__Fi(c, m);
                c.A0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = (uint)(short)m.ReadU16(c.S3 + 388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 388, c.V1);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                var origA03 = c.A0;
                var origV1A = c.V1;
                // Computes 1 minus the screen+388 value, so the second name belongs to the other
                // player: a value of 0 gives 1, and 1 gives 0. In this branch that name goes in
                // S0, the fourth sprintf argument.
                c.A0 -= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, origA03, origV1A);
                c.RA = 0x80049078;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlayerName__Fi(c, m);
                // The signed byte at screen+148 plus 0x122 selects a text word. Here the word
                // stays in V0 and becomes the fifth argument, on the stack at SP+0x10. For
                // example, a byte of 3 asks for word 0x125.
                c.A0 = (uint)(sbyte)m.ReadU8(c.S3 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                var origA04 = c.A0;
                c.A0 += 0x122;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (0x122 & 0xFFFF), c.A0, origA04);
                c.RA = 0x80049088;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TextSys_Word__Fi(c, m);
                var origSPA = c.SP;
                // A0 is pointed at the stack buffer before leaving the branch, ready to be
                // sprintf's destination.
                c.A0 = c.SP + 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x20, c.A0, origSPA);
            }
            else
            {
                m.WriteU16(c.SP + 0x1e, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x1e, c.V1);
                c.A0 = 0x276;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80049018;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Fetches the same words and names as the other branch. The only difference is
                // which value ends up in S0 and which in V0.
                TextSys_Word__Fi(c, m);
                c.A0 = (uint)(short)m.ReadU16(c.S3 + 388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3 + 388, c.A0);
                c.S2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
                c.RA = 0x80049024;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlayerName__Fi(c, m);
                // In this branch the screen+148 text word lands in S0 (fourth argument), and the
                // other player's name lands in V0 (fifth argument).
                c.A0 = (uint)(sbyte)m.ReadU8(c.S3 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.S1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                var origA01 = c.A0;
                c.A0 += 0x122;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (0x122 & 0xFFFF), c.A0, origA01);
                c.RA = 0x80049034;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                TextSys_Word__Fi(c, m);
                c.A0 = 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = (uint)(short)m.ReadU16(c.S3 + 388u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3 + 388, c.V1);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                var origA02 = c.A0;
                var origV1 = c.V1;
                c.A0 -= c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, origA02, origV1);
                c.RA = 0x80049048;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                PlayerName__Fi(c, m);
                var origSP = c.SP;
                c.A0 = c.SP + 0x20;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x20, c.A0, origSP);
            }
            // Arguments for sprintf: A0 is the buffer, A1 the format word, A2 the first name, and
            // A3 the value in S0. Per the MIPS stack-argument convention, the fifth and sixth
            // arguments go at SP+0x10 and SP+0x14.
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 17, c.A2);
            m.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            // The sixth argument is the screen+388 value plus one; for example, 0 becomes 1.
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 388, c.V0);
            c.A3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);
            var origV0 = c.V0;
            c.V0 += 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (0x1 & 0xFFFF), c.V0, origV0);
            m.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            // RA is loaded with the guest return address that the called routine may save and
            // reload. The C# call itself returns here either way.
            c.RA = 0x800490ac;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            sprintf(c, m);
            var origSPB = c.SP;
            // Word-wraps the formatted buffer inside the rectangle at SP+0x18, passing 2 and 10 as
            // the two enum arguments.
            c.A0 = c.SP + 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x20, c.A0, origSPB);
            var origSPC = c.SP;
            c.A1 = c.SP + 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x18, c.A1, origSPC);
            c.A2 = 0x2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = 0xa;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 0x800490c0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            FETextRender_WordWrapText__FPcR4RECT14tMenuTextState13tMenuTextType(c, m);
            // Restores RA and S0–S3 from the frame, then pops the 0x138 bytes.
            c.RA = m.ReadU32(c.SP + 0x130);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x130, c.RA);
            c.S3 = m.ReadU32(c.SP + 0x12c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x12c, c.S3);
            c.S2 = m.ReadU32(c.SP + 0x128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x128, c.S2);
            c.S1 = m.ReadU32(c.SP + 0x124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x124, c.S1);
            c.S0 = m.ReadU32(c.SP + 0x120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x120, c.S0);
            var origSPD = c.SP;
            c.SP += 0x138;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (0x138 & 0xFFFF), c.SP, origSPD);
        }

        // Get the car won in the pink-slip race into result. 
        // Parameters:
        // C++ arg a0 ($a0/r4) = screen (tScreenPinkSlipCongrats*)
        // C++ arg a1 ($a1/r5) = result (tCarInfo*)
        // Return: 1
        [RecompOne.Runtime.Modding.HookSlotAttribute(794)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCar__23tScreenPinkSlipCongratsR8tCarInfo(CpuContext c, IMemory m)
        {
            // A hook registered in slot 794 fully replaces the routine below; it is not run in
            // addition to it.
            var hook = __HookSlots[794];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }

            GetCar__23tScreenPinkSlipCongratsR8tCarInfo_Orig(c, m);
        }

        /// <summary>
        /// Keeps the result pointer in S0, calls the car manager's pink-slip lookup, then remaps
        /// one byte of the result. V0 is set to 1 on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetCar__23tScreenPinkSlipCongratsR8tCarInfo_Orig(CpuContext c, IMemory m0)
        {
            var m = (PSMemory)m0;
            var subbedSP = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, subbedSP);
            m.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);
            // The result pointer moves into S0 so it survives the call below and can also be
            // passed as A2.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            c.A2 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.V1 = 0x80110000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            var origV1 = c.V1;
            c.V1 += 0x58b8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (0x58b8 & 0xFFFF), c.V1, origV1);
            c.A3 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            m.WriteU32(c.SP + 0x14, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x14, c.RA);
            // screen+388 is read twice. The first copy is the index term for the byte lookup, and
            // the second is narrowed below into the last argument.
            c.A1 = (uint)(short)m.ReadU16(c.A0 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 388, c.A1);
            c.V0 = m.ReadU16(c.A0 + 388u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 388, c.V0);
            var origA2 = c.A2;
            // A0 becomes the fixed address 0x8011552c, used as the car manager's object argument.
            c.A0 = c.A2 + 0x552c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, (0x552c & 0xFFFF), c.A0, origA2);
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            var origA3 = c.A3;
            var origA1 = c.A1;
            c.A1 = c.A3 - c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 7, 5, c.A1, origA3, origA1);
            var origA1A = c.A1;
            var origV1A = c.V1;
            // A1 addresses a byte at 0x801158b8 + 293 + (1 − screen+388). A value of 0 reads
            // offset 294, and a value of 1 reads offset 293.
            c.A1 = c.A1 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, origA1A, origV1A);
            var origA3A = c.A3;
            var origV0 = c.V0;
            // A3 becomes 1 minus the halfword. The shift left by 16 followed by an arithmetic
            // shift right by 16 sign-extends its low 16 bits, so the upper bits of the unsigned V0
            // read do not matter.
            c.A3 = c.A3 - c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, origA3A, origV0);
            var origA3B = c.A3;
            c.A3 = c.A3 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 16, c.A3, origA3B);
            c.A1 = m.ReadU8(c.A1 + 293u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            var origA3C = c.A3;
            c.A3 = (uint)((int)c.A3 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 16, c.A3, origA3C);
            c.RA = 0x80049128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetPinkSlipsCar__11tCarManagersR8tCarInfos(c, m);
            // After the lookup fills the result, its byte at offset 197 indexes a byte table that
            // starts at offset 175 in the same struct. For example, a byte of 2 is replaced by the
            // byte at offset 177.
            c.V0 = m.ReadU8(c.S0 + 197u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            var origS0 = c.S0;
            var origV0A = c.V0;
            c.V0 = c.S0 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, origS0, origV0A);
            c.V0 = m.ReadU8(c.V0 + 175u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            m.WriteU8(c.S0 + 197u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 197u, c.V0);
            c.RA = m.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x14, c.RA);
            c.S0 = m.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);
            // Restores RA and S0, returns 1 in V0, and pops the 0x18-byte frame.
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var origSPB = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (0x18 & 0xFFFF), c.SP, origSPB);
        }

        [RecompOne.Runtime.Modding.HookSlotAttribute(795)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculatePrizes__23tScreenPinkSlipCongrats(CpuContext c, IMemory m)
        {
            // A hook in slot 795 takes over prize calculation completely; otherwise the _Orig
            // routine runs with the same registers and memory.
            var hook = __HookSlots[795];
            if (hook is not null)
            {
                hook(c, m);
                return;
            }

            CalculatePrizes__23tScreenPinkSlipCongrats_Orig(c, m);
        }
    }
}
