using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class nfs4_nfs4
    {
        [RecompOne.Runtime.Modding.HookSlot(1033)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw__14ObjectSignAnimP13DRender_tViewP11Draw_DCachei(CpuContext c, IMemory m)
        {
            // A registered hook replaces the whole body; the original runs only if the hook calls
            // it.
            var hook = __HookSlots[1033];
            if (hook is not null) { hook(c, m); return; }
            Draw__14ObjectSignAnimP13DRender_tViewP11Draw_DCachei_Orig(c, m);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Draw__14ObjectSignAnimP13DRender_tViewP11Draw_DCachei_Orig(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
            var b = (PSMemory)m;
            uint _v0 = default;
            uint _v1 = default;
            uint _a0 = default;
            uint _a1 = default;
            uint _a2 = default;
            uint _s0 = default;

            // addiu r29, r29, -0x88
            uint _sp = c.SP;
            // Frame layout: sp+16..24 outgoing stack arguments, sp+32 matrix, sp+72 coord, sp+88
            // summed position, sp+104 and sp+108 frame-info outputs, sp+112..132 saved S0–S4 and
            // RA.
            c.SP = c.SP - 136;
            // Each tracking call mirrors the register or memory change just made, and runs only
            // while tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -136, c.SP, _sp);

            // sw r17, 0x74(r29)
            b.WriteU32(c.SP + 116, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 116, c.S1);
            // or r17, r4, r0
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            // sw r18, 0x78(r29)
            b.WriteU32(c.SP + 120, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 120, c.S2);
            // or r18, r5, r0
            c.S2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 5, c.S2);
            // sw r19, 0x7C(r29)
            b.WriteU32(c.SP + 124, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 124, c.S3);
            // or r19, r6, r0
            c.S3 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 6, c.S3);
            // sw r20, 0x80(r29)
            b.WriteU32(c.SP + 128, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 128, c.S4);
            // or r20, r7, r0
            c.S4 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(20, 7, c.S4);
            // or r5, r0, r0
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // sw r16, 0x70(r29)
            b.WriteU32(c.SP + 112, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 112, c.S0);
            // addiu r16, r29, 0x48
            _sp = c.SP;
            c.S0 = unchecked(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 72, c.S0, _sp);

            // or r6, r16, r0
            c.A2 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
            // sw r31, 0x84(r29)
            b.WriteU32(c.SP + 132, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
            // lw r4, 0x28(r17)
            c.A0 = b.ReadU32(c.S1 + 40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 40, c.A0);
            // addiu r7, r29, 0x20
            _sp = c.SP;
            c.A3 = unchecked(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 32, c.A3, _sp);

            // jal GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef
            c.RA = 0x800A75F4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(c, m);
            // addiu r2, r2, 0x1
            _v0 = c.V0;
            c.V0 = unchecked(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _v0);

            // sltiu r2, r2, 0x2
            _v0 = c.V0;
            // The test is true only when the first GetTimedAnimPosRot result was 0 or -1. For
            // example, -1+1 wraps to 0 and 0+1 gives 1, both below 2, but 5+1 gives 6. Those two
            // results take the else arm; any other result takes the full draw below.
            c.V0 = c.V0 < 2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, _v0);

            // beq r2, r0
            if (c.V0 == 0)
            {
                // or r5, r0, r0
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

                // or r6, r16, r0
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                // lw r4, 0x28(r17)
                c.A0 = b.ReadU32(c.S1 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 40, c.A0);

                // lw r16, 0x18(r17)
                c.S0 = b.ReadU32(c.S1 + 24);
                // S0 is reloaded only after A2 has taken the coord buffer at sp+72. The second
                // call still writes there, while S0 now carries obj+24 through to
                // DrawObjectTransform's fourth argument.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 24, c.S0);

                // addiu r7, r29, 0x20
                _sp = c.SP;
                c.A3 = unchecked(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 32, c.A3, _sp);

                // jal GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef
                c.RA = 0x800A7694;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetTimedAnimPosRot__10AnimScriptiP8coorddefP10matrixtdef(c, m);
                // addiu r5, r29, 0x68
                _sp = c.SP;
                c.A1 = unchecked(c.SP + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 104, c.A1, _sp);

                // lw r4, 0x28(r17)
                c.A0 = b.ReadU32(c.S1 + 40);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 40, c.A0);

                // addiu r6, r29, 0x6C
                _sp = c.SP;
                c.A2 = unchecked(c.SP + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 108, c.A2, _sp);

                // jal GetAnimFrameInfo__10AnimScriptPiT1
                c.RA = 0x800A76A4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GetAnimFrameInfo__10AnimScriptPiT1(c, m);
                // lw r4, 0x68(r29)
                c.A0 = b.ReadU32(c.SP + 104);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 104, c.A0);

                // lw r2, 0x6C(r29)
                c.V0 = b.ReadU32(c.SP + 108);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 108, c.V0);

                // sll r4, r4, 16
                _a0 = c.A0;
                // Turns the first GetAnimFrameInfo output into 16.16 fixed point before dividing
                // by the second. For example, 3<<16 = 196608, and 196608/12 = 16384.
                c.A0 = c.A0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, _a0);

                // div r4, r2
                _a0 = c.A0;
                _v0 = c.V0;
                if (_v0 != 0)
                {
                    // int.MinValue / -1 throws OverflowException in C#, so that case is given the
                    // register values here. With a zero divisor, HI and LO keep their previous
                    // contents.
                    if (_a0 == 0x80000000 && _v0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
                    else { c.LO = (uint)((int)_a0 / (int)_v0); c.HI = (uint)((int)_a0 % (int)_v0); }
                }
                if (Pgxp.CpuTracking) PgxpCpu.Div(4, 2, c.HI, c.LO, _a0, _v0, true);

                // bne r2, r0 / break
                if (c.V0 == 0)
                {
                    Bios.Break(c, m);
                }
                // addiu r1, r0, -0x1
                c.At = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(1, c.At);

                // bne r2, r1
                if (c.V0 != c.At)
                {
                    // lui r1, 0x8000
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                }
                else
                {
                    // lui r1, 0x8000
                    c.At = 0x80000000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(1, c.At);
                    // bne r4, r1 / break
                    if (c.A0 == c.At)
                    {
                        Bios.Break(c, m);
                    }
                }
                // mflo r4
                c.A0 = c.LO;
                // The quotient stays in A0 and becomes BuildObjCollisionMatrix's first argument.
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(4, c.A0, c.LO);

                // lw r2, 0x14(r17)
                c.V0 = b.ReadU32(c.S1 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 20, c.V0);

                // lw r8, 0x8(r2)
                c.T0 = b.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V0 + 8, c.T0);

                // lw r9, 0xC(r2)
                c.T1 = b.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V0 + 12, c.T1);

                // lw r10, 0x10(r2)
                c.T2 = b.ReadU32(c.V0 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0 + 16, c.T2);

                // sw r8, 0x58(r29)
                b.WriteU32(c.SP + 88, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 88, c.T0);

                // sw r9, 0x5C(r29)
                b.WriteU32(c.SP + 92, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 92, c.T1);

                // sw r10, 0x60(r29)
                b.WriteU32(c.SP + 96, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 96, c.T2);

                // lw r2, 0x58(r29)
                c.V0 = b.ReadU32(c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 88, c.V0);

                // lw r3, 0x48(r29)
                c.V1 = b.ReadU32(c.SP + 72);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 72, c.V1);

                // lw r5, 0x4C(r29)
                c.A1 = b.ReadU32(c.SP + 76);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 76, c.A1);

                // lw r6, 0x50(r29)
                c.A2 = b.ReadU32(c.SP + 80);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 80, c.A2);

                // addu r2, r2, r3
                _v0 = c.V0;
                _v1 = c.V1;
                // unchecked wraps on overflow, matching addu.
                c.V0 = unchecked(_v0 + _v1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _v0, _v1);

                // sw r2, 0x58(r29)
                b.WriteU32(c.SP + 88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 88, c.V0);

                // lw r2, 0x5C(r29)
                c.V0 = b.ReadU32(c.SP + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92, c.V0);

                // lw r3, 0x60(r29)
                c.V1 = b.ReadU32(c.SP + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 96, c.V1);

                // addu r2, r2, r5
                _v0 = c.V0;
                _a1 = c.A1;
                c.V0 = unchecked(_v0 + _a1);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, _v0, _a1);

                // addu r3, r3, r6
                _v1 = c.V1;
                _a2 = c.A2;
                c.V1 = unchecked(_v1 + _a2);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, _v1, _a2);

                // sw r2, 0x5C(r29)
                b.WriteU32(c.SP + 92, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 92, c.V0);

                // sw r3, 0x60(r29)
                b.WriteU32(c.SP + 96, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 96, c.V1);

                // lw r5, 0x20(r17)
                c.A1 = b.ReadU32(c.S1 + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 32, c.A1);

                // lw r6, 0x24(r17)
                c.A2 = b.ReadU32(c.S1 + 36);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 + 36, c.A2);

                // addiu r7, r29, 0x20
                _sp = c.SP;
                c.A3 = unchecked(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 32, c.A3, _sp);

                // jal BuildObjCollisionMatrix__FiiiP10matrixtdef
                c.RA = 0x800A773C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                BuildObjCollisionMatrix__FiiiP10matrixtdef(c, m);

                // or r4, r18, r0
                c.A0 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);

                // or r5, r19, r0
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);

                // addiu r6, r29, 0x20
                _sp = c.SP;
                c.A2 = unchecked(c.SP + 32);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, _sp);

                // or r7, r16, r0
                c.A3 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 16, c.A3);

                // addiu r2, r29, 0x58
                _sp = c.SP;
                c.V0 = unchecked(c.SP + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 88, c.V0, _sp);

                // sw r2, 0x10(r29)
                b.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);

                // addiu r2, r0, -0x1
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // sw r20, 0x14(r29)
                b.WriteU32(c.SP + 20, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 20, c.S4);

                // sw r2, 0x18(r29)
                b.WriteU32(c.SP + 24, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 24, c.V0);

                // jal DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis
                c.RA = 0x800A7764;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                DrawObjectTransform__FP13DRender_tViewP11Draw_DCacheP10matrixtdefP13Trk_ObjectDefP8coorddefis(c, m);

                // ori r2, r0, 0x4
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // or r5, r0, r0
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // lw r2, 0x10(r17)
                c.V0 = b.ReadU32(c.S1 + 16);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 16, c.V0);

                // lw r16, 0x2C(r17)
                c.S0 = b.ReadU32(c.S1 + 44);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.S1 + 44, c.S0);

                // lh r3, 0xE(r2)
                c.V1 = unchecked((uint)(short)b.ReadU16(c.V0 + 14));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 14, c.V1);

                // lui r2, 0x8011
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // addiu r2, r2, 0x7018
                _v0 = c.V0;
                c.V0 = unchecked(c.V0 + 28696U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 28696, c.V0, _v0);

                // sw r0, 0x2C(r17)
                b.WriteU32(c.S1 + 44, 0);
                // obj+44 is cleared while S1 still points at the object; S1 is overwritten with a
                // table slot address just below.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 44, 0);
                // sll r3, r3, 2
                _v1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _v1);

                // addu r17, r3, r2
                _v1 = c.V1;
                _v0 = c.V0;
                // Slot address is 0x80117018 plus the sign-extended halfword index times 4. For
                // example, index 5 gives 0x80117018 + 20 = 0x8011702C.
                c.S1 = unchecked(_v1 + _v0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 3, 2, c.S1, _v1, _v0);

                // lw r3, 0x0(r17)
                c.V1 = b.ReadU32(c.S1 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 0, c.V1);

                // beq r3, r0
                if (c.V1 == 0)
                {
                    // ori r5, r0, 0x3
                    c.A1 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    // ori r5, r0, 0x3
                    c.A1 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // lw r2, 0x0(r3)
                    c.V0 = b.ReadU32(c.V1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 0, c.V0);

                    // lh r4, 0x8(r2)
                    c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 8, c.A0);

                    // lw r2, 0xC(r2)
                    c.V0 = b.ReadU32(c.V0 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 12, c.V0);

                    // addu r4, r3, r4
                    _v1 = c.V1;
                    _a0 = c.A0;
                    c.A0 = unchecked(_v1 + _a0);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _v1, _a0);

                    // jalr r2
                    c.RA = 0x800A7650;
                    // The target is known only at run time, so it is resolved through the
                    // dispatcher.
                    Dispatcher.Call(c, m, c.V0);
                }
                // or r5, r18, r0
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);

                // or r6, r19, r0
                c.A2 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 19, c.A2);

                // sw r16, 0x0(r17)
                b.WriteU32(c.S1 + 0, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.S1 + 0, c.S0);

                // lw r2, 0x0(r16)
                c.V0 = b.ReadU32(c.S0 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0, c.V0);

                // or r7, r20, r0
                c.A3 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 20, c.A3);

                // lh r4, 0x10(r2)
                c.A0 = unchecked((uint)(short)b.ReadU16(c.V0 + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 16, c.A0);

                // lw r2, 0x14(r2)
                c.V0 = b.ReadU32(c.V0 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V0 + 20, c.V0);

                // addu r4, r16, r4
                _s0 = c.S0;
                _a0 = c.A0;
                c.A0 = unchecked(_s0 + _a0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 16, 4, c.A0, _s0, _a0);

                // jalr r2
                c.RA = 0x800A7678;
                Dispatcher.Call(c, m, c.V0);
            }

            // lw r31, 0x84(r29)
            c.RA = b.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);

            // lw r20, 0x80(r29)
            c.S4 = b.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128, c.S4);

            // lw r19, 0x7C(r29)
            c.S3 = b.ReadU32(c.SP + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124, c.S3);

            // lw r18, 0x78(r29)
            c.S2 = b.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120, c.S2);

            // lw r17, 0x74(r29)
            c.S1 = b.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116, c.S1);

            // lw r16, 0x70(r29)
            c.S0 = b.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112, c.S0);

            // jr r31 / addiu r29, r29, 0x88
            _sp = c.SP;
            c.SP = unchecked(c.SP + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, _sp);
        }


        [RecompOne.Runtime.Modding.HookSlot(1034)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800A7788(CpuContext c, IMemory m)
        {
            // As with slot 1033, a registered hook bypasses the original entirely.
            var hook = __HookSlots[1034];
            if (hook is not null) { hook(c, m); return; }
            func_800A7788_Orig(c, m);
        }

    }
}
