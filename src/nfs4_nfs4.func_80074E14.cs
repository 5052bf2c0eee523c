/*
 * Four routines run on a CpuContext register file and PSMemory, working on a script record reached
 * through A0, and each sits behind a wrapper that runs a delegate from __HookSlots when one is
 * registered and otherwise runs the _Orig body. func_80074E14 stores A1 into the record's word at
 * +8. GetAnimFrameInfo subtracts the record's word at +0 from the global word at 0x80120000-3224
 * and scales that difference by two halfwords of the first table entry. It then writes a remainder
 * through A1 and a modulus through A2. The three-argument GetTimedAnimPosRot forwards to the
 * four-argument one with index 0, which checks GetStatus, passes table entry index and the same
 * elapsed difference to Anim_GetRotPos, and then either resets the record or may swap and negate
 * two word triples of the matrix. When Pgxp.CpuTracking is on, each register or memory step is
 * followed by a matching PgxpCpu call using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Modding;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        // Hookable wrapper - calls a registered hook if present, otherwise the original body.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(470)]
        public static void func_80074E14(CpuContext c, IMemory m)
        {
            // A registered hook replaces the body outright: the _Orig method is not run, so a hook
            // that needs the original behaviour has to call func_80074E14_Orig itself.
            var __hook = __HookSlots[470];
            if (__hook != null) { __hook(c, m); return; }
            func_80074E14_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80074E14_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // The record word at +8 is the one both GetTimedAnimPosRot bodies read: it is passed
            // as the second argument to Anim_GetRotPos and tested for bit value 4 to choose the
            // mirrored matrix.
            mem.WriteU32(c.A0 + 8u, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 8u, c.A1); }
        }

        // Hookable wrapper - calls a registered hook if present, otherwise the original body.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(471)]
        public static void GetAnimFrameInfo__10AnimScriptPiT1(CpuContext c, IMemory m)
        {
            // Slot 471 is this method's own entry in __HookSlots; the slot is read on every call,
            // so a hook set or cleared later takes effect on the next call.
            var __hook = __HookSlots[471];
            if (__hook != null) { __hook(c, m); return; }
            GetAnimFrameInfo__10AnimScriptPiT1_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetAnimFrameInfo__10AnimScriptPiT1_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // A1 is the pointer that later receives the remainder; it is kept in T0 because A1 is
            // reused for the global word below.
            c.T0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(8, 5, c.T0); }

            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }

            // The word at A0+16 points at a table; only its first word is used here, and that word
            // is itself a pointer whose halfwords at +8 and +10 drive the two divides.
            c.V1 = mem.ReadU32(c.A0 + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 16u, c.V1); }

            // 0x80120000 - 3224 is 0x8011F368; the four-argument GetTimedAnimPosRot reads the same
            // global and also subtracts the record's word at +0 from it.
            c.A1 = mem.ReadU32(c.V0 - 3224u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.V0 - 3224u, c.A1); }

            c.A3 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.V1, c.A3); }

            c.V0 = mem.ReadU32(c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0, c.V0); }

            // ReadU16 zero-extends, so this field is 0..65535; the field at +8 further down is
            // instead sign-extended through a short cast.
            c.A0 = mem.ReadU16(c.A3 + 10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.A3 + 10u, c.A0); }

            uint elapsedEnd = c.A1;
            uint elapsedStart = c.V0;
            // Unsigned subtraction wraps, and the divide below reinterprets the result as signed,
            // so a start word later than the global gives a negative difference.
            c.V1 = elapsedEnd - elapsedStart;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 5, 2, c.V1, elapsedEnd, elapsedStart); }

            uint frameCount = c.A0;
            // Subtracting 1 before the unsigned compare folds two cases into one test: a field of
            // 0 becomes 0xFFFFFFFF and fails, as does any value above 400, so only 1..400 passes.
            c.V0 = c.A0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)(-1), c.V0, frameCount); }

            uint lastFrame = c.V0;
            c.V0 = (uint)(c.V0 < 400u ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)400, c.V0, lastFrame); }

            // Field of 0 or over 400: the divisor is the constant 6, and the shifted value written
            // to V0 just before is overwritten at once.
            if (c.V0 == 0u)
            {
                uint shiftSource = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, shiftSource); }

                c.V0 = 6u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else
            {
                // Field of 1..400: shifting left 16 and then arithmetic right 16 sign-extends the
                // low halfword, which for these values leaves it unchanged, e.g. 4 stays 4.
                uint shiftSource = c.A0;
                c.V0 = c.A0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 16, c.V0, shiftSource); }

                uint shifted = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, shifted); }
            }

            {
                // Signed divide of the elapsed difference into LO (quotient) and HI (remainder),
                // truncating toward zero, so -7 / 2 gives LO -3 and HI -1. 0x80000000 / -1 is set
                // directly because C# int division would throw on it, and a zero divisor leaves LO
                // and HI as they were.
                uint n = c.V1;
                uint d = c.V0;
                if (d != 0u)
                {
                    if (n == 0x80000000u && d == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
                    else { c.LO = (uint)((int)n / (int)d); c.HI = (uint)((int)n % (int)d); }
                }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, n, d, true); }
            }
            // Bios.Break is called for a zero divisor, or for 0x80000000 divided by -1, after LO
            // and HI are settled; here the divisor is 1..400 or 6, so neither case can arise.
            if (c.V0 == 0u) { Bios.Break(c, m); }

            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
            bool divisorIsMinusOne = c.V0 == c.At;
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (divisorIsMinusOne && c.V1 == c.At) { Bios.Break(c, m); }

            // The quotient, the scaled elapsed count, becomes the dividend of the second divide.
            c.V1 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(3, c.V1, c.LO); }

            // The short cast sign-extends the halfword at +8; one less than it is the modulus, so
            // a field of 1 gives divisor 0 and reaches Bios.Break, and a field of 0 gives divisor
            // -1.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 8u, c.V0); }

            uint loopCount = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, loopCount); }

            {
                uint n = c.V1;
                uint d = c.V0;
                if (d != 0u)
                {
                    if (n == 0x80000000u && d == uint.MaxValue) { c.LO = 0x80000000u; c.HI = 0u; }
                    else { c.LO = (uint)((int)n / (int)d); c.HI = (uint)((int)n % (int)d); }
                }
                if (Pgxp.CpuTracking) { PgxpCpu.Div(3, 2, c.HI, c.LO, n, d, true); }
            }
            if (c.V0 == 0u) { Bios.Break(c, m); }

            c.At = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(1, c.At); }
            divisorIsMinusOne = c.V0 == c.At;
            c.At = 0x80000000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(1, c.At); }
            if (divisorIsMinusOne && c.V1 == c.At) { Bios.Break(c, m); }

            // Only the remainder is kept. With a difference of 100, field +10 = 4 and field +8 =
            // 10: 100 / 4 = 25, and 25 % 9 = 7, so 7 is stored at the original A1.
            c.V0 = c.HI;
            if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(2, c.V0, c.HI); }

            mem.WriteU32(c.T0, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.T0, c.V0); }

            // The +8 field is read again because V0 now holds the remainder. Field minus 1 (9 in
            // the example) goes to A2; for a non-negative dividend, the value stored through A1
            // lies between 0 and this number minus 1.
            c.V0 = (uint)(short)mem.ReadU16(c.A3 + 8u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A3 + 8u, c.V0); }

            uint loopCountAgain = c.V0;
            c.V0 = c.V0 - 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-1), c.V0, loopCountAgain); }

            mem.WriteU32(c.A2, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A2, c.V0); }
        }

        // Hookable wrapper - calls a registered hook if present, otherwise the original body.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(472)]
        public static void GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[472];
            if (__hook != null) { __hook(c, m); return; }
            GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetTimedAnimPosRot__10AnimScriptP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            uint oldSp = c.SP;
            // The 24-byte frame only holds the saved RA at SP+16.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, oldSp); }

            // Arguments shift up one place: the coord pointer moves from A1 to A2 via V0, the
            // matrix pointer moves from A2 to A3, and A1 becomes index 0, while A0 (the script)
            // passes through unchanged. A3 is copied before A2 is overwritten, which is why the
            // order matters.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 5, c.V0); }

            c.A3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 6, c.A3); }

            c.A1 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }

            mem.WriteU32(c.SP + 16u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 16u, c.RA); }

            c.A2 = c.V0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }

            // RA is set to the return address for the call, and the callee restores exactly that
            // value, so the caller's RA has to be reloaded from the frame afterwards.
            c.RA = 0x80074EF4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(c, m);

            // V0 is not touched after the call, so the callee's -1, 0 or 1 is also this method's
            // result.
            c.RA = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 16u, c.RA); }

            uint frameSp = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)24, c.SP, frameSp); }
        }

        // Hookable wrapper - calls a registered hook if present, otherwise the original body.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [HookSlot(473)]
        public static void GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(CpuContext c, IMemory m)
        {
            var __hook = __HookSlots[473];
            if (__hook != null) { __hook(c, m); return; }
            GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef_Orig(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            uint oldSp = c.SP;
            // In the 48-byte frame, SP+16 carries the fifth argument for Anim_GetRotPos, SP+24..36
            // save S0..S3, and SP+40 saves RA; every path restores all five at the end.
            c.SP = c.SP - 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-48), c.SP, oldSp); }

            mem.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 28u, c.S1); }

            // Arguments move into callee-saved registers so they survive both calls: S1 holds the
            // script, S2 the index, S3 the coord and S0 the matrix.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }

            mem.WriteU32(c.SP + 32u, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 32u, c.S2); }

            c.S2 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 5, c.S2); }

            mem.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 36u, c.S3); }

            c.S3 = c.A2;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 6, c.S3); }

            mem.WriteU32(c.SP + 24u, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 24u, c.S0); }

            mem.WriteU32(c.SP + 40u, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 40u, c.RA); }

            c.S0 = c.A3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 7, c.S0); }

            c.RA = 0x80074F30u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // GetStatus__10AnimScript gets the script still in A0. Only a status of exactly 1 goes
            // on; any other status returns V0 = 0xFFFFFFFF (-1) without touching memory.
            GetStatus__10AnimScript(c, m);

            c.V1 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }

            bool isRunning = c.V0 == c.V1;
            // V0 is preset to -1 before the branch, so the not-running path already holds its
            // result.
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

            if (isRunning)
            {
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }

                // The start word at script+0 and the global at 0x8011F368 give the same elapsed
                // difference that GetAnimFrameInfo computes.
                c.A1 = mem.ReadU32(c.S1);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1, c.A1); }

                c.V0 = mem.ReadU32(c.S1 + 16u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 16u, c.V0); }

                c.A2 = mem.ReadU32(c.V1 - 3224u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.V1 - 3224u, c.A2); }

                uint index = c.S2;
                // Index times 4 is the byte offset of a word entry in the table at script+16, e.g.
                // index 3 gives offset 12. It stays in S2 so the same slot can be cleared on
                // failure.
                c.S2 = c.S2 << 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 18, 2, c.S2, index); }

                // The matrix pointer goes into the fifth-argument slot, so Anim_GetRotPos gets the
                // table entry in A0, the script+8 word in A1, the elapsed difference in A2, the
                // coord in A3 and the matrix on the stack.
                mem.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }

                uint tableBase = c.V0;
                c.V0 = c.S2 + tableBase;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 18, 2, c.V0, c.S2, tableBase); }

                uint now = c.A2;
                uint start = c.A1;
                c.A2 = now - start;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 6, 5, c.A2, now, start); }

                c.A0 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.V0, c.A0); }

                c.A1 = mem.ReadU32(c.S1 + 8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 8u, c.A1); }

                c.A3 = c.S3;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 19, c.A3); }

                c.RA = 0x80074F6Cu;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Anim_GetRotPos__FP15Trk_AnimateInstiiP8coorddefP10matrixtdef(c, m);

                // A zero result from Anim_GetRotPos resets the record and returns 0, and V0 is
                // preset to 0 for that path.
                bool gotPosition = c.V0 != 0u;
                c.V0 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, c.V0); }

                if (!gotPosition)
                {
                    // The table base is reloaded because the call replaced V0 and V1. The start
                    // word becomes 0xFFFFFFFF and entry index is zeroed, so a later call for that
                    // index reads 0 as its entry.
                    c.V1 = mem.ReadU32(c.S1 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 16u, c.V1); }

                    c.A0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }

                    mem.WriteU32(c.S1, c.A0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S1, c.A0); }

                    uint slotBase = c.V1;
                    c.V1 = c.S2 + slotBase;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 18, 3, c.V1, c.S2, slotBase); }

                    mem.WriteU32(c.V1, 0u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.V1, 0u); }
                }
                else
                {
                    // Bit value 4 of the word at script+8 selects the matrix adjustment; without
                    // it, the matrix stays as Anim_GetRotPos wrote it and 1 is returned.
                    c.V0 = mem.ReadU32(c.S1 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 8u, c.V0); }

                    uint flags = c.V0;
                    c.V0 = c.V0 & 4u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)4, c.V0, flags); }

                    bool mirror = c.V0 != 0u;
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }

                    if (mirror)
                    {
                        // Each word is read before it is overwritten: +12/+16/+20 take the old
                        // +24/+28/+32, and +24/+28/+32 take the negated old +12/+16/+20. For
                        // example, +12 = 5 and +24 = 7 becomes +12 = 7 and +24 = -5.
                        c.A3 = mem.ReadU32(c.S0 + 12u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 12u, c.A3); }

                        c.V0 = mem.ReadU32(c.S0 + 24u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 24u, c.V0); }

                        c.V1 = mem.ReadU32(c.S0 + 28u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 28u, c.V1); }

                        c.A1 = 0u - c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(5, 0, 7, c.A1, 0u, c.A3); }

                        c.A3 = mem.ReadU32(c.S0 + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 16u, c.A3); }

                        c.A0 = mem.ReadU32(c.S0 + 32u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 32u, c.A0); }

                        c.A2 = 0u - c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(6, 0, 7, c.A2, 0u, c.A3); }

                        c.A3 = mem.ReadU32(c.S0 + 20u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S0 + 20u, c.A3); }

                        mem.WriteU32(c.S0 + 12u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12u, c.V0); }

                        mem.WriteU32(c.S0 + 24u, c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.S0 + 24u, c.A1); }

                        mem.WriteU32(c.S0 + 16u, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 16u, c.V1); }

                        mem.WriteU32(c.S0 + 28u, c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(6, c.S0 + 28u, c.A2); }

                        mem.WriteU32(c.S0 + 20u, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S0 + 20u, c.A0); }

                        c.V0 = 0u - c.A3;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 7, c.V0, 0u, c.A3); }

                        mem.WriteU32(c.S0 + 32u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 32u, c.V0); }

                        // The result is 1 on both success paths, mirrored or not.
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                }
            }

            // All three paths end here, restoring RA and S3..S0 and releasing 48 bytes with -1, 0
            // or 1 left in V0.
            c.RA = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 40u, c.RA); }

            c.S3 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 36u, c.S3); }

            c.S2 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32u, c.S2); }

            c.S1 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28u, c.S1); }

            c.S0 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24u, c.S0); }

            uint frameSp = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)48, c.SP, frameSp); }
        }
    }
}
